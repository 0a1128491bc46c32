/*
 * Markup extension that produces a string when XAML loads. It looks up the text for Key through
 * Localization.GetString, passing DefaultValue when one is set, then appends Postfix and can
 * upper-case the result. The value is computed once per ProvideValue call, so later changes to the
 * properties do not update text that is already loaded.
 */
using System;
using System.Windows.Markup;

namespace TorriNix.Wpf.Controls.Converters
{
    public class TranslateExtension : MarkupExtension
    {

        [ConstructorArgument("key")]
        public string Key
        {
            get => _key;
            set => _key = value;
        }

        [ConstructorArgument("defaultValue")]
        public string DefaultValue
        {
            get => _defaultValue;
            set => _defaultValue = value;
        }

        [ConstructorArgument("postfix")]
        public string Postfix
        {
            get => _postfix;
            set => _postfix = value;
        }

        public bool ToUpper { get; set; }

        public TranslateExtension()
        {

        }

        public TranslateExtension(string key, string defaultValue)
        {
            _key = key;
            _defaultValue = defaultValue;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // A null DefaultValue selects the one-argument overload. The postfix is appended after
            // the lookup; for example, Postfix ":" turns a looked-up "Name" into "Name:".
            var value = _defaultValue != null
                ? Ac.Mui.Localization.GetString(_key, _defaultValue) + _postfix
                : Ac.Mui.Localization.GetString(_key) + _postfix;

            // The upper-casing runs after the postfix is appended, so the postfix is upper-cased
            // too. The parameterless ToUpper uses the current culture's casing rules.
            if (ToUpper)
            {
                value = value.ToUpper();
            }

            return value;
        }

        private string _key;
        private string _defaultValue;
        /// <summary>
        /// Starts as an empty string so that an unset postfix adds nothing to the result.
        /// </summary>
        private string _postfix = "";
    }
}
