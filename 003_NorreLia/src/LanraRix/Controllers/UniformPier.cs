/*
 * Binds the beam and brace models to their matching views through the generic controller base.
 */
namespace LanraRix.Controllers
{
    public class Beam : Controller<Models.Beam, Views.Beam>
    {
        public Beam(Models.Beam model) : base(model)
        { }
    }

    public class Brace : Controller<Models.Brace, Views.Brace>
    {
        public Brace(Models.Brace model) : base(model)
        { }
    }
}
