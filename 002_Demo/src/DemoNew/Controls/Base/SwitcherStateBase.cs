/*
 * A WinForms control base that holds one switcher state: a name, an icon and a view mode, set at
 * construction.
 */
using DemoNew.Helpers;
using System.Drawing;
using System.Windows.Forms;

namespace DemoNew.Controls.Base
{
    class SwitcherStateBase : Control
    {
        #region [Properties]
        public Image Icon { get; set; }
        public ViewMode Mode { get; set; }
        #endregion

        public SwitcherStateBase(string Name, Image Icon, ViewMode mode) : base()
        {
            // The parameter Name hides the inherited Name property, so this. is needed to assign
            // the property.
            this.Name = Name;
            this.Icon = Icon;
            this.Mode = mode;
        }
    }
}
