/*
 * Holds the selected audio input and output devices as two public fields.
 */
using libZPlay;
using System.Windows.Forms;

namespace BralaRio.UtilityHelper
{
    public class DeviceSetting
    {
        public TWaveInInfo SelectedWaveIn;
        public TWaveOutInfo SelectedWaveOut;
    }
}
