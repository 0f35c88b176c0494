using System;
using System.Windows.Forms;

namespace VelveBex.Forms
{
    public class ConfigCSP : UserControl
    {
        ITCform iTCform;

        public ConfigCSP(ITCform _iTCform)
        {
            iTCform = _iTCform;
        }

        public void loadData() { }
        public void getData() { }
        public void loadVersion(String v) { }
        public void resultado(bool ok) { }
        public void loadData(String linha) { }
        public bool running() { return false; }
        public void stopAction() { }
        public void saveLog() { }
    }
}
