namespace BuildingModel.Assignments
{
    /// <summary>The Diaphragm class is used to define a diaphragm in the model</summary>
    public class Diaphragm
    {       
        public string Name { get; set; } = null;

        /// <summary>
        /// A diaphragm without an explicit rigidity is treated as semi-rigid.
        /// </summary>
        public eDiaphragmRigidity Rigidity { get; set; } = eDiaphragmRigidity.SemiRigid;

        /// <summary>
        /// Leaves Name null; any lookup by diaphragm name has to allow for that.
        /// </summary>
        public Diaphragm() { }

        /// <summary>The constructor of the Diaphragm class</summary>
        public Diaphragm(string name, eDiaphragmRigidity rigidity)
        {
            Name = name;
            Rigidity = rigidity;
        }
    }
}
