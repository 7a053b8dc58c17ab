// Stands in for Infralution.Localization (Globalizer.NET's CultureManager component), which no registry serves.
// Only the members the program calls: a CultureManager placed on a form, the application-wide UI culture,
// and the UICultureChanged event that tells each live manager's form to refresh its texts.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Infralution.Localization
{
    public class CultureManager : Component
    {
        public delegate void CultureChangedHandler(CultureInfo newCulture);

        /// <summary>Raised on each live manager after the application UI culture has changed.</summary>
        public event CultureChangedHandler UICultureChanged;

        /// <summary>The form (or control) whose texts this manager looks after.</summary>
        public Control ManagedControl { get; set; }

        private static readonly List<CultureManager> live_managers = new List<CultureManager>();

        public CultureManager()
        {
            lock (live_managers) live_managers.Add(this);
        }

        public CultureManager(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        /// <summary>
        /// The UI culture of the application. Setting it changes the UI culture of the current thread and the
        /// default for new threads, then raises UICultureChanged on every live manager.
        /// </summary>
        public static CultureInfo ApplicationUICulture
        {
            get { return Thread.CurrentThread.CurrentUICulture; }
            set
            {
                if (value == null) throw new ArgumentNullException("value");
                bool changed = !value.Equals(Thread.CurrentThread.CurrentUICulture);
                Thread.CurrentThread.CurrentUICulture = value;
                CultureInfo.DefaultThreadCurrentUICulture = value;
                if (!changed) return;

                CultureManager[] managers;
                lock (live_managers) managers = live_managers.ToArray();
                foreach (CultureManager manager in managers)
                    manager.OnUICultureChanged(value);
            }
        }

        protected virtual void OnUICultureChanged(CultureInfo newCulture)
        {
            CultureChangedHandler handler = UICultureChanged;
            if (handler == null) return;
            Control control = ManagedControl;
            if (control != null && control.IsHandleCreated && control.InvokeRequired)
                control.Invoke(handler, newCulture);
            else
                handler(newCulture);
        }

        protected override void Dispose(bool disposing)
        {
            lock (live_managers) live_managers.Remove(this);
            base.Dispose(disposing);
        }
    }
}
