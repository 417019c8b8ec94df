/*
 * Lists three request kinds as fixed integer codes, zero through two.
 */
namespace TDSMAN.FormTrn
{
    public partial class Trn3CDReport : FormGen.GenForm
    {
        private enum enmRequestType : int
        {
            Login = 0,
            PanValidation = 1,
            LogOff = 2,
        }
    }
}
