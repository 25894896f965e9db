/*
 * Concrete login control that takes all of its behaviour from its base, plus the event data that
 * carries the login result.
 */
using System;

namespace AlcUtil.FormControl {
    public class Menu_LoginControl : Menu_LoginControl_Base {
        public Menu_LoginControl() : base() {
        }

    }
    public class LoginEventArgs : EventArgs {
        public bool loginResult;
        public int formCdToLogin;
        public LoginEventArgs() {
        }
    }

}
