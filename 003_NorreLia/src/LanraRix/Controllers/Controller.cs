/*
 * Pairs each model with a view: the generic controller stores the given model, creates a view of
 * type V and points that view back at itself, while the base class keeps both untyped; the typed
 * properties hide the base ones.
 */
using LanraRix.Data;
using LanraRix.Drawing;
using LanraRix.Models;
using LanraRix.Views;
using System.Linq;

namespace LanraRix.Controllers
{
    public class Controller : Atom
    {
        public Model Model { get; protected set; }
        public View View { get; protected set; }
    }

    public class Controller<M, V> : Controller
        where M : Models.Model
        where V : Views.View
    {
        public Controller(M model)
        {
            Model = model;
            View = Create<V>();
            View.Controller = this;
        }

        public new M Model
        {
            get => base.Model.As<M>();
            private set => base.Model = value;
        }

        public new V View
        {
            get => base.View.As<V>();
            private set => base.View = value;
        }
    }

    public class Controllers : Set<Controller>
    { 
        public Entities GetStructureEntities(Model model)
        {
            // Single throws unless exactly one controller's model matches by ==, so each model
            // needs one registered controller.
            return this.Single(c => c.Model == model).View.GetEntities(DraftMode.Structure);
        }
    }
}
