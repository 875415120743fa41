/*
 * Marks a page property that the wizard copies into Context under ContextKey.
 */
using System;

namespace InjecaoCompleta.Wizards
{
    [AttributeUsage(AttributeTargets.Property)]
    public class WizardContextFieldAttribute : Attribute
    {
        public string ContextKey { get; set; }
    }
}
