using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using NorreLia.Data;

namespace NorreLia.UserInterface
{
    /// <summary>
    /// CLASSE BAZE FORMULARZA
    /// </summary>
    public class FormBase : System.Windows.Forms.Form, IForm, IContainerControl
    {
        #region PODSTAWOWE

        /// <summary>
        /// Sets the designer-visible defaults that the [DefaultValue] attributes below declare, so
        /// the designer only serialises values that differ from them.
        /// </summary>
        public FormBase()
        {
            // Forces the first OnLoad to read and load parameters even when ReloadParametersOnOpen
            // is later set to false.
            this.firstLoadParameters = true;
            // Parameters is bound to this form, so it must exist before OnLoad, OnSave or any hook
            // touches it.
            Parameters = new Parameters(this);

            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedSingle;

            CloseOnSubmit = true;
            SaveOnSubmit = true;
            CheckOnSubmit = true;
            ShowInTaskbar = false;

            CheckAndSubmitOnEnter = false;
            // KeyPreview lets the form see Enter in OnKeyDown before the focused child control
            // handles it; CheckAndSubmitOnEnter depends on this.
            KeyPreview = true;
            ReloadParametersOnOpen = true;
        }

        /// <summary>Pobiera lub ustawia wartość określającą, czy formularz wyświetla przycisk Maksymalizuj na pasku tytułu. [true] jeżeli wyświetlony; w przeciwnym razie [false].</summary>
        [DefaultValue(false)]
        public new bool MaximizeBox
        {
            get => base.MaximizeBox;
            set => base.MaximizeBox = value;
        }

        /// <summary>Pobiera lub ustawia wartość określającą, czy formularz wyświetla przycisk Minimalizuj na pasku tytułu. [true] jeżeli wyświetlony; w przeciwnym razie [false].</summary>
        [DefaultValue(false)]
        public new bool MinimizeBox
        {
            get => base.MinimizeBox;
            set => base.MinimizeBox = value;
        }

        /// <summary>Pobiera lub ustawia uruchomioną pozycję formularza.</summary>
        [DefaultValue(false)]
        public new FormStartPosition StartPosition
        {
            get => base.StartPosition;
            set => base.StartPosition = value;
        }

        /// <summary>Pobiera lub ustawia przyciski ramki okna dialogowego formularza.</summary>
        [DefaultValue(false)]
        public new FormBorderStyle FormBorderStyle
        {
            get => base.FormBorderStyle;
            set => base.FormBorderStyle = value;
        }

        /// <summary>Pobiera lub ustawia wartość określającą, czy zostanie zamknięty formularz wywołujący polecenie <see cref="OnSubmit"/>.</summary>
        [DefaultValue(true)]
        public bool CloseOnSubmit { get; set; }

        /// <summary>Pobiera lub ustawia wartość określającą, czy zostanie zapisany formularz wywołujący polecenie <see cref="OnSubmit"/>.</summary>
        [DefaultValue(true)]
        public bool SaveOnSubmit { get; set; }

        /// <summary>Pobiera lub ustawia prefiks.</summary>
        [DefaultValue("")]
        public string Prefix { get; set; }

        /// <summary>Pobiera lub ustawia wartość określającą, czy ma zostać sprawdzony formularz wywołujący polecenie <see cref="OnSubmit"/>.</summary>
        [DefaultValue(true)]
        public bool CheckOnSubmit { get; set; }

        /// <summary>Pobiera lub ustawia wartość określającą, czy ma zostać sprawdzony i zatwierdzony formularz po wywołaniu polecenia <see cref="Keys.Return"/>.</summary>
        [DefaultValue(false)]
        public bool CheckAndSubmitOnEnter { get; set; }

        /// <summary>Pobiera lub ustawia wartość klucza słownika.</summary>
        [Browsable(false)]
        public string DictionaryKey { get; protected internal set; }

        /// <summary>Pobiera lub ustawia wartość zwracaną przez formularz po jego zakończeniu jako formularz modalny.</summary>
        [Browsable(false)]
        public new DialogResult DialogResult
        {
            // DialogResult here is the NorreLia.Data enum, converted to and from the Windows Forms
            // enum so callers never need to reference Windows Forms.
            get => base.DialogResult.ConvertEnum<DialogResult>();
            set => base.DialogResult = value.ConvertEnum<System.Windows.Forms.DialogResult>();
        }

        /// <summary>Pobiera lub ustawia wartość określającą, czy ma być wyświetlane okno formularza na pasku zadań Windows.</summary>
        [Browsable(false)]
        public new bool ShowInTaskbar
        {
            get => base.ShowInTaskbar;
            // Only a derived form may change taskbar visibility; outside code can only read it.
            protected set => base.ShowInTaskbar = value;
        }

        /// <summary>Pobiera lub ustawia parametry formularza.</summary>
        [Browsable(false)]
        public Parameters Parameters { get; private set; }

        /// <summary>Pobiera lub ustawia wartość określającą, czy parametry mają być załadowane, gdy formularz jest otwierany.</summary>
        [Browsable(false)]
        public bool ReloadParametersOnOpen { get; set; }

        #endregion
        #region METODY PRZECIĄŻONE

        /// <summary>Zachodzi po ustawieniu właściwości sterującego na wartość true.</summary>
        /// <param name="e">Obiekt <see cref="EventArgs"/>, który zawiera dane zdarzenia.</param>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            // Skips parameter loading and panel hooks in the designer, where saved settings and
            // runtime services are not available.
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                // Keeps the fixed order: Start runs before Read, Ready runs before Load, and Run
                // runs once the values are on the controls. Panels can rely on this order.
                if (ReloadParametersOnOpen || firstLoadParameters)
                {
                    OnStart();
                    Parameters.Read();
                    OnReady();
                    Parameters.Load();
                    OnRun();

                    // This is cleared only after the whole sequence has run, so an exception
                    // partway through leaves the next open retrying from the start.
                    this.firstLoadParameters = false;
                }
            }
        }

        #endregion
        #region ZDARZENIE

        /// <summary>Pobiera lub ustawia powiązane formularze.</summary>
        private UserControl[] UserControls => Controls.OfType<UserControl>().ToArray();

        /// <summary>
        /// True until the first full parameter load has finished.
        /// </summary>
        private bool firstLoadParameters;

        #endregion
        #region METODY

        /// <summary>Zdarzenie wywołujące zamknięcie formularza.</summary>
        public virtual void OnClose() => Close();

        #endregion
        #region ZDARZENIE

        /// <summary>Zgłoszenie zakończenia edycji formularza.</summary>
        public event System.EventHandler Submit;

        #endregion
        #region METODY

        /// <summary>Zdarzenie wywoływane po zakończeniu edycji formularza.</summary>
        public void OnSubmit(bool close)
        {
            // Submit handlers run before saving, so they can still change values that OnSave
            // writes.
            Submit?.Invoke(this, new System.EventArgs());

            if (SaveOnSubmit) OnSave();
            // The close argument overrides CloseOnSubmit. With false the form stays open and
            // DialogResult is left as it was.
            if (close)
            {
                // DialogResult is set before closing, so a modal ShowDialog returns OK.
                DialogResult = DialogResult.OK;
                OnClose();
            }
        }

        /// <summary>Zdarzenie wywoływane po zakończeniu edycji formularza.</summary>
        public virtual void OnSubmit() => this.OnSubmit(this.CloseOnSubmit);

        /// <summary>Sprawdza i zatwierdza okno dialogowe.</summary>
        /// <returns>Jezeli <see cref="CheckOnSubmit"/> jest true oraz zwraca false <see cref="Check(IContainerControl, Control[])"/>, metoda zwraca false.</returns>
        public bool CheckAndSubmit()
        {
            // When CheckOnSubmit is false, input is submitted without any validation.
            if (CheckOnSubmit && !this.Check()) return false;
            else
            {
                OnSubmit();
                return true;
            }
        }

        /// <summary>Otwiera formularz w modalny trybie.</summary>
        /// <returns>Jedna z wartości wyliczenia, która jest wartością właściwości <see cref="DialogResult"/> formularza.</returns>
        public new DialogResult ShowDialog()
        {
            var result = base.ShowDialog();
            return result.ConvertEnum<DialogResult>();
        }

        #endregion
        #region METODY PRZECIĄŻONE

        /// <summary>Zachodzi, gdy klawisz jest naciśnięty, podczas gdy ten formularz jest skupiony.</summary>
        /// <param name="e">Obiekt <see cref="KeyEventArgs"/>, który zawiera dane zdarzenia.</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (CheckAndSubmitOnEnter && e.KeyCode == Keys.Return)
            {
                // The result is ignored; on a failed check the form simply stays open.
                this.CheckAndSubmit();
            }
        }

        /// <summary>Zdarzenie wywoływane po sprawdzeniu formularza.</summary>
        /// <param name="userControl">Obiekt <see cref="UserControl"/>, który został przekazany po naruszeniu sprawdzenia kontroli użytkownika.</param>
        /// <returns>Jeżeli do komponentów w komontenach w formularzu jest zastosowana metoda <see cref="IControl.OnChecked()"/>, zwraca false. W przeciwnym wypadku zwraca true.</returns>
        public virtual bool OnUserControlChecked(out UserControl userControl)
        {
            userControl = null;

            // Only direct children of type UserControl are checked; panels nested inside other
            // containers are skipped.
            foreach (UserControl item in UserControls)
            {
                // Stops at the first failing panel and returns it, so later panels are not
                // checked.
                if (!item.OnChecked())
                {
                    userControl = item;
                    return false;
                }
            }

            return true;
        }

        /// <summary>Zdarzenie wywoływane po sprawdzeniu formularza.</summary>
        /// <returns>Jeżeli do komponentów w formularzu jest zastosowana metoda <see cref="IControl.OnChecked()"/>, zwraca false. W przeciwnym wypadku zwraca true.</returns>
        public virtual bool OnChecked() => OnUserControlChecked(out _);

        /// <summary>Zachodzi po wykryciu błędu podczas sprawdzenia kontroli użytkownika.</summary>
        /// <param name="iControl">Obiekt <see cref="IControl"/>, który został przekazany do wykrytego błędu kontroli użytkownika.</param>
        public virtual void OnCheckError(IControl iControl) => iControl.OnCheckError();

        #endregion
        #region ZDARZENIE

        /// <summary>Zdarzenie wywoływane przed ustaleniem wartości parametrów w formularzu.</summary>
        public event System.EventHandler Start;

        #endregion
        #region METODY

        /// <summary>Zdarzenie wywoływane przed ustaleniem wartości parametrów w formularzu.</summary>
        public virtual void OnStart()
        {
            // Falls back to the form Name when no key is set, so every form without a key gets its
            // own dictionary entry. This runs before Parameters.Read, which may use the key.
            if (Extension.IsEmpty(DictionaryKey)) DictionaryKey = this.Name;
            foreach (UserControl item in UserControls)
            {
                // Panels receive each hook before the form's own event is raised.
                item.OnStart();
            }
            Start?.Invoke(this, new System.EventArgs());
        }

        #endregion
        #region ZDARZENIE

        /// <summary>Zdarzenie wywoływane przed wczytaniem zmiennych z parametrów na formularzu.</summary>
        public event System.EventHandler Ready;

        #endregion
        #region METODY

        /// <summary>Zdarzenie wywoływane przed wczytaniem zmiennych z parametrów na formularzu.</summary>
        public virtual void OnReady()
        {
            foreach (UserControl item in UserControls)
            {
                item.OnReady();
            }
            Ready?.Invoke(this, new System.EventArgs());
        }

        #endregion
        #region ZDARZENIE

        /// <summary>Zdarzenie wywoływane po wczytaniu zmiennych z parametrów na formularzu.</summary>
        public event System.EventHandler Run;

        #endregion
        #region METODY 

        /// <summary>Zdarzenie wywoływane po wczytaniu zmiennych z parametrów na formularzu.</summary>
        public virtual void OnRun()
        {
            foreach (UserControl item in UserControls)
            {
                item.OnRun();
            }
            Run?.Invoke(this, new System.EventArgs());
        }

        /// <summary>Zdarzenie wywoływane po zapisaniu parametrów z formularza.</summary>
        public virtual void OnSave()
        {
            // Panels write their values first, so Parameters.Save stores the updated state.
            foreach (UserControl item in UserControls)
            {
                item.OnSave();
            }
            Parameters.Save();
        }

        #endregion
    }
}
