/*
 * Stores a target string and raises TargetChanged on every assignment, even when the value is
 * unchanged.
 */
using System;

namespace SessionVars
{
    public class SessionVariables
    {
        private string _target;

        public String Target

        {

            get
            {
                return _target;
            }

            set
            {
                _target = value;
                OnTargetChanged(EventArgs.Empty);
            }

        }

        public event EventHandler TargetChanged;


        protected virtual void OnTargetChanged(EventArgs e)
        {

            // The local copy keeps the null check and the call on one delegate if handlers detach
            // meanwhile.
            EventHandler handler = TargetChanged;

            if (handler != null)
                handler(this, e);

        }


    }
}
