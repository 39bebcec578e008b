/*
 * Markup extension that builds a string at XAML load time by looking up Key through Localization,
 * optionally with DefaultValue. It then appends Postfix and, when ToUpper is set, upper-cases the
 * result.
 */
using System;
using System.Windows.Markup;
using Ac.Mui;

namespace MitaLio.Wpf.Controls.Converters
{
    [MarkupExtensionReturnType(typeof(string))]
    public class TranslateExtension : MarkupExtension
    {
        public TranslateExtension()
        {
        }
        public TranslateExtension(string key, string defaultValue)
        {
            _key = key;
            _defaultValue = defaultValue;
        }

        private string _key;
        [ConstructorArgument("key")]
        public string Key { get { return _key; } set { _key = value; } }
        private string _defaultValue;
        [ConstructorArgument("defaultValue")]
        public string DefaultValue { get { return _defaultValue; } set { _defaultValue = value; } }
        private string _postfix = "";
        [ConstructorArgument("postfix")]
        public string Postfix { get { return _postfix; } set { _postfix = value; } }
        public bool ToUpper { get; set; }
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // The overload that takes a default is used only when DefaultValue is non-null.
            // Postfix is appended before upper-casing, so a lookup result of "Save" with Postfix
            // ":" and ToUpper gives "SAVE:". Concatenating a null lookup result yields just the
            // postfix, and ToUpper() uses the current culture.
            var value = _defaultValue != null ? Localization.GetString(_key, _defaultValue) + _postfix : Localization.GetString(_key) + _postfix;
            if (ToUpper) value = value.ToUpper();

            return value;
        }
    }
}
