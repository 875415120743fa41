using System;

namespace Almeto.Mvvm
{
    /// <summary>The path of the icon of an enum value, in the program's resources (\Resources\Imagens\x.png).</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumIconAttribute : Attribute
    {
        public EnumIconAttribute(string iconPath)
        {
            IconPath = iconPath;
        }

        public string IconPath { get; private set; }
    }
}
