/*
 * Adds private nested types to the partial Form_Debug form: a two-channel choice, four DAC wave
 * settings and a parameterless void delegate.
 */
using System.Windows.Forms;


namespace IM27xxAppli
{
    public partial class Form_Debug : Form
    {
        private enum DacWaveCh
        {
            CH1,
            CH2,
        }

        private enum DacWaveType
        {
            T_120HZ_500MV,
            T_120HZ_1000MV,
            T_1000HZ_500MV,
            T_1000HZ_1000MV,
        }        
        
        

        private delegate void DelegateDebug();
    }
}
