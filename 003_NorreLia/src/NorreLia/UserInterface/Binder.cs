using System;
using System.Windows.Forms;
using System.Linq;

namespace NorreLia.UserInterface
{
    /// <summary>
    /// Permet de binder un ou plusieur IControl, quand la valeur
    /// d'un de ces contrôl change alors action de ce bondeur est déclenché. 
    /// </summary>
    public class Binder
    {
        /// <summary>
        /// Détermine si le Changement d'un des contrôles doit déclenché la notification.
        /// </summary>
        public bool ActOnFocused;

        /// <summary>
        /// Controls currently watched. Each new bind replaces the whole list.
        /// </summary>
        private IControl[] _Targets;
        private ValueChangedEventHandler Action;

        public IControl[] Targets
        {
            get{ return _Targets;}
        }


        private Binder()
        {
            ActOnFocused = true;
        }

        /// <summary>
        /// The handler is removed before it is added so a target is never subscribed twice by this
        /// binder. The action runs once right away with null sender and args, so the action must
        /// accept nulls. The act flag is not used here.
        /// </summary>
        private void bind(ValueChangedEventHandler action, bool act, params IControl[] targets)
        {

            _Targets = targets;
            Action = action;
            foreach (IControl target in _Targets)
            {
                target.ValueChanged -= target_ValueChanged;
                target.ValueChanged += target_ValueChanged;
            }

            Action.Invoke(null, null);
        



        }
        /// <summary>
        /// Notifie le controle qu'il doit executer l'action,
        /// lance le bondeur sans arreter la notification des contrôles.
        /// </summary>
       
        private void target_ValueChanged(object sender, ValueChangedArgs e)
        {
            System.Windows.Forms.Control control = sender as System.Windows.Forms.Control;
            // Sender must be a Windows Forms control, otherwise the Enabled check throws. Changes
            // on disabled controls are ignored.
            if (Action != null && control.Enabled)
            {
             
                // With ActOnFocused set, which is the default, only changes made on the focused
                // control fire the action. This filters out changes made in code on other
                // controls.
                if (!ActOnFocused || (ActOnFocused && control.ContainsFocus)) Action(sender, e);
            }
        }


        public static Binder Bind(ValueChangedEventHandler action, bool act, params IControl[] targets)
        {     
            Binder binder = new Binder();
            binder.bind(action, act, targets);
            return binder;
        }
        public static Binder Bind(ValueChangedEventHandler action, params IControl[] targets)
        {
            return Bind(action, true, targets);
        }


        public static void Bind(System.Windows.Forms.Control source, string property, object target, string targetProperty)
        {
            // Replaces any existing binding on the same property, since DataBindings does not
            // allow two bindings for one property. Formatting is on, and the source is written
            // back on every property change.
            Binding binding = source.DataBindings
                                .Cast<Binding>()
                                .SingleOrDefault(p => p.PropertyName == property);
            if (binding != null)
                source.DataBindings.Remove(binding);
            source.DataBindings.Add(property, target, targetProperty, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Binds to the target's "BindingProperty" member by default.
        /// </summary>
        public static void Bind(System.Windows.Forms.Control source, string property, object target)
        {
            Bind(source, property, target, "BindingProperty");
        }
    }
}
