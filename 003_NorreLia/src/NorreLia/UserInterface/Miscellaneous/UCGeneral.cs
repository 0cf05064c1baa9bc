 
/*
 * Only builds its designer-made controls; no further logic is defined here.
 */
namespace NorreLia.UserInterface.Miscellaneous
{
    public partial class UCGeneral : UCBase
    {

        public UCGeneral() : base()
        {
            InitializeComponent();
        }
        
    }
}
