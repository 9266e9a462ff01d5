// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the handheld's soft keyboard. The desktop
// has none: it stays hidden unless code enables it, and it covers no part of the screen.
using System;
using System.ComponentModel;
using System.Drawing;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel : Component
    {
        private bool enabled;

        public InputPanel(IContainer container)
        {
            container.Add(this);
        }

        public event EventHandler EnabledChanged;

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value) return;
                enabled = value;
                if (EnabledChanged != null) EnabledChanged(this, EventArgs.Empty);
            }
        }

        public Rectangle Bounds
        {
            get { return Rectangle.Empty; }
        }
    }
}
