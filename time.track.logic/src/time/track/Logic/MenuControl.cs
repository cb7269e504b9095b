/*
 * Holds a ListMenus value together with a Windows Forms Control. Both can be set through the
 * second constructor or the read-write properties. The parameterless constructor leaves both at
 * their defaults.
 */
using System.Windows.Forms;

namespace time.track.logic
{
    public class MenuControl
    {
        private Control _control;
        private ListMenus _buttonSelected;

        public MenuControl()
        {
        }

        public MenuControl(ListMenus buttonSelected, Control control)
        {
            _control = control;
            _buttonSelected = buttonSelected;
        }

        public ListMenus ButtonSelected
        {
            get { return _buttonSelected; }
            set { _buttonSelected = value; }
        }

        public Control Control
        {
            get { return _control; }
            set { _control = value; }
        }

    }
}
