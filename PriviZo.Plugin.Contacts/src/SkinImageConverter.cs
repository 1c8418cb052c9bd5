/*
 * Type converter for SkinImage in the property grid. It lets the object expand into its
 * properties, refuses conversion from any type and shows every value as an empty string, so the
 * row has no text and cannot be typed into.
 */
using System;
using System.ComponentModel;

namespace PriviZo.Plugin
{
    class SkinImageConverter : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Returning false for every source type stops text entry in the grid.
            return false;
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            return string.Empty;
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return base.GetPropertiesSupported(context);
        }

    }
}
