using System;

namespace InjecaoCompleta.Wizards
{
    /// <summary>
    /// Marks a page's property whose value the wizard keeps in its Context under ContextKey when the user leaves the
    /// page, for the next pages and the wizard's caller to read.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class WizardContextFieldAttribute : Attribute
    {
        public string ContextKey { get; set; }
    }
}
