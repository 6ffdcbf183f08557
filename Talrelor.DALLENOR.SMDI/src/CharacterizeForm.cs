/*
 * Seal-characterization wizard form whose constructor only builds its borderless 320 by 240
 * layout.
 */
using Talrelor.DALLENOR.CompactUtilities;

namespace Talrelor.DALLENOR
{
    public partial class CharacterizeForm : Talrelor.DALLENOR.CompactUtilities.WizardBaseForm
    {


        public CharacterizeForm()
        {
            InitializeComponent();
        }

       
    }
}
