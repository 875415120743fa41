/*
 * Lets an enum converter also turn an enum value into an ImageSource. It finds the field named by
 * the value, reads that field's EnumIconAttribute path and loads it as a bitmap from the
 * application's pack resources. Every other target type goes to EnumConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Almeto.Mvvm
{
    public class EnumIconTypeConverter : EnumConverter
    {
        public EnumIconTypeConverter(Type type)
            : base(type)
        {
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(ImageSource) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType != typeof(ImageSource))
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }

            // A value with no named field, such as a combination of flags, gives a null name and
            // so a null image, as does a field without the attribute.
            var name = Enum.GetName(EnumType, value);
            var icon = name == null
                ? null
                : (EnumIconAttribute)Attribute.GetCustomAttribute(EnumType.GetField(name), typeof(EnumIconAttribute));
            if (icon == null)
            {
                return null;
            }

            return new BitmapImage(new Uri("pack://application:,,," + icon.IconPath.Replace('\\', '/'), UriKind.Absolute));
        }
    }
}
