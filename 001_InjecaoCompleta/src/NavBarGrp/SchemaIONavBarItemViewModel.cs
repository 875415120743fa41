/*
 * A navigation entry whose ContentObject is the entry itself rather than separate content.
 */
namespace InjecaoCompleta.NavBarGrp
{
    public class SchemaIONavBarItemViewModel : NavBarItemViewModel
    {
        public override object ContentObject
        {
            get { return this; }
        }
    }
}
