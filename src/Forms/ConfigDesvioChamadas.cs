using System;
using System.Windows.Forms;

namespace VelveBex.Forms
{
    public class ConfigDesvioChamadas : UserControl
    {
        ITCform iTCform;

        public ConfigDesvioChamadas(ITCform _iTCform)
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
