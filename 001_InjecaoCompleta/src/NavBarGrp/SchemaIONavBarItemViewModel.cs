namespace InjecaoCompleta.NavBarGrp
{
    /// <summary>The entry of the input/output wiring diagram; the screen shows the diagram for the entry itself.</summary>
    public class SchemaIONavBarItemViewModel : NavBarItemViewModel
    {
        public override object ContentObject
        {
            get { return this; }
        }
    }
}
