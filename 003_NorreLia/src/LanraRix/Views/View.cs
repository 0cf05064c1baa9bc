using LanraRix.Controllers;
using LanraRix.Models;
using LanraRix.Drawing;

namespace LanraRix.Views
{
    /// <summary>
    /// Base view; Model throws if Controller has not been set.
    /// </summary>
    public class View : Atom
    {
        /// <summary>
        /// A controller of the view that is primarily developed on.
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// Returns the model of the controller.
        /// </summary>
        public Model Model => Controller.Model;

        /// <summary>
        /// Returns entities of view, which can be show on the document.
        /// </summary>
        public virtual Entities GetEntities(DraftMode mode) { return new Entities(); }
    }
}
