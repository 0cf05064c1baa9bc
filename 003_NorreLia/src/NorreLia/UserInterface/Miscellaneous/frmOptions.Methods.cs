/*
 * Builds the settings dialog as a two-level tree: each top-level group node holds child nodes, and
 * each node carries a page control. The constructor sets the dictionary key, builds the designer
 * controls, gives Options the form's Parameters, adds every group, and then hands treeSettings to
 * the base form as its TreeView. Wall and foundation groups appear only when the product's
 * "_Setting" parameters hold "1" under their flags. OnReady opens the group named by the caller.
 * The help button maps the selected node's group to a help page.
 */
using System;
using System.Windows.Forms;
using NorreLia.Application;

namespace NorreLia.UserInterface.Miscellaneous
{
    public partial class frmOptions : TreeViewApplicationForm
    {
        /// <summary>
        /// Child nodes get a near-black text colour, and group nodes get plain black.
        /// </summary>
        private System.Drawing.Color subNodeColor = System.Drawing.Color.FromArgb(20, 20, 20);
        private System.Drawing.Color titleNodeColor = System.Drawing.Color.Black;
        /// <summary>
        /// Name of the top-level node to open in OnReady. It is set from the constructor argument.
        /// </summary>
        private string initNode = "";
        /// <summary>
        /// Kept as a field, not created inline like the other pages, so Page_CodeChanged can reach
        /// the same instance that the tree shows.
        /// </summary>
        private UCOverlap overlapPage = new UCOverlap();

        public frmOptions(string nodeName)
        {
            // Set before InitializeComponent. It is built from the same product name plus
            // "_Setting" that AddNodes and AddColumnNode pass to Parameters.Generate.
            DictionaryKey = NorreLia.Data.Extension.GetStringValue(Valdanex.ProductName) + "_Setting";
            InitializeComponent();
            Options.Parameters = Parameters;
            // Nodes are added before the tab index, image indexes and TreeView assignment below,
            // so those calls run against a filled tree.
            AddNodes();
            treeSettings.SetPagesTabIndex(10);
            // Index 0 and 1 are the "s-off" and "s-on" images in imageList1. label1_Click swaps
            // them for 2 and 3.
            treeSettings.ImageIndex = 0;
            treeSettings.SelectedImageIndex = 1;
            TreeView = treeSettings;
            initNode = nodeName;
            this.ShowInTaskbar = true;
        }
        public override void OnStart()
        {
            base.OnStart();
        }
        public override void OnReady()
        {
            base.OnReady();
            // The indexer looks up only top-level node names and returns null for an unknown name,
            // which leaves the default selection as it is. Child names such as "axis" never match
            // here.
            if (treeSettings.Nodes[initNode] != null)
            {
                treeSettings.CollapseAll();
                // Selects the group's first child, so its page is shown at once. Every group added
                // in this file has at least two children, so FirstNode is not null for them.
                treeSettings.SelectedNode = treeSettings.Nodes[initNode].FirstNode;
            }
        }
        private void AddNodes()
        {
            // The null check comes before ToString so a missing flag counts as off instead of
            // throwing. Only the exact string "1" turns a group on.
            Parameters SP_Setting = NorreLia.UserInterface.Parameters.Generate(NorreLia.Data.Extension.GetStringValue(Valdanex.ProductName) + "_Setting");
            // The call order sets the tree order: General, Layouts, Beams and Columns always, then
            // Shear Walls and Foundations/Slabs if flagged.
            AddGeneralNode();
            AddPlanNode();
            AddBeamNode();
            AddColumnNode();
            if ((SP_Setting["AVAILABLE_UPDATE2"] != null) && SP_Setting["AVAILABLE_UPDATE2"].ToString() == "1") AddWallNode();
            if ((SP_Setting["AVAILABLE_UPDATE5"] != null) && SP_Setting["AVAILABLE_UPDATE5"].ToString() == "1") AddAdvFondNode();
        }
        private void AddGeneralNode()
        {
            // The SPIDER product uses the "general" image, and every other product uses
            // "general2".
            var imageKey = Valdanex.ProductName == Products.SPIDER ? "general" : "general2";
            treeSettings.Nodes.Add(new TreeNode
            {
                Name = "general",
                Text = "General",
                Page = new UCBeam(),
                ImageKey = imageKey,
                SelectedImageKey = imageKey,
                ForeColor = titleNodeColor
            });
            // The node is looked up again by its Name so children can be added to the instance
            // held by the tree.
            TreeNode genNode = treeSettings.Nodes["general"];

            var codeDuctility = new UCCodeDuctility();
            // Subscribed before the page goes into the tree, so a code change made on this page
            // reaches overlapPage.
            codeDuctility.CodeChanged += Page_CodeChanged;
            genNode.Nodes.Add(new TreeNode
            {
                Name = "codeductility",
                Text = "Code and Ductility",
                Page = codeDuctility,
                ForeColor = subNodeColor,
            });
            genNode.Nodes.Add(new TreeNode
            {
                Name = "develipnigLength",
                Text = "Development and Splices",
                Page = overlapPage,
                ForeColor = subNodeColor
            });
            genNode.Nodes.Add(new TreeNode
            {
                Name = "axis",
                Text = "Axes",
                Page = new UCAxis(),
                ForeColor = subNodeColor
            });
            
            genNode.Nodes.Add(new TreeNode
            {
                Name = "genmisc",
                Text = "Miscellaneous",
                Page = new UCGeneral(),
                ForeColor = subNodeColor
            });
        }
        /// <summary>
        /// The Civil.Codes argument is ignored. Any code change just makes the shared overlap page
        /// run keyMode.
        /// </summary>
        private void Page_CodeChanged(object sender, Civil.Codes e)
        {
            overlapPage.keyMode();
        }
        private void AddPlanNode()
        {
            treeSettings.Nodes.Add(new TreeNode
            {
                Name = "plan",
                Text = "Layouts",
                Page = new UCBeam(),
                ImageKey = "Plan",
                SelectedImageKey = "Plan",
                ForeColor = titleNodeColor
            });
            TreeNode planNode = treeSettings.Nodes["plan"];
            planNode.Nodes.Add(new TreeNode
            {
                Name = "layout",
                Text = "Detailing Parameters",
                Page = new UCPlanLayout(),
                ForeColor = subNodeColor
            });
            planNode.Nodes.Add(new TreeNode
            {
                Name = "tiebeam",
                Text = "Tie Beams",
                Page = new UCPlanTieBeam(),
                ForeColor = subNodeColor
            });
        }
        private void AddBeamNode()
        {
            // ImageList key lookup ignores case, so "beam" here and "column" below resolve to the
            // "Beam" and "Column" images.
            treeSettings.Nodes.Add(new TreeNode
            {
                Name = "beam",
                Text = "Beams",
                Page = new UCBeam(),
                ImageKey = "beam",
                SelectedImageKey = "beam",
                ForeColor = titleNodeColor
            });
            TreeNode beamNode = treeSettings.Nodes["beam"];
            beamNode.Nodes.Add(new TreeNode
            {
                Name = "beamdrafting",
                Text = "Longitudinal Section Parameters",
                Page = new UCBeamDrafting(),
                ForeColor = subNodeColor
            });
            beamNode.Nodes.Add(new TreeNode
            {
                Name = "beamlongreinf",
                Text = "Longitudinal Reinforcement",
                Page = new UCBeamLongitudinal(),
                ForeColor = subNodeColor
            });
            beamNode.Nodes.Add(new TreeNode
            {
                Name = "beamlateralreinf",
                Text = "Lateral Reinforcement",
                Page = new UCBeamLateral(),
                ForeColor = subNodeColor
            });
            beamNode.Nodes.Add(new TreeNode
            {
                Name = "beamindexing",
                Text = "Beam Indexing",
                Page = new UCBeamIndexing(),
                ForeColor = subNodeColor
            });
        }
        private void AddColumnNode()
        {
            // The same AVAILABLE_UPDATE2 flag that adds the Shear Walls group in AddNodes. It is
            // read again here to choose this group's title.
            Parameters SP_Setting = NorreLia.UserInterface.Parameters.Generate(NorreLia.Data.Extension.GetStringValue(Valdanex.ProductName) + "_Setting");
            string colText = "Columns & ShearWalls";
            // When walls get their own group, this title drops "& ShearWalls". For example, a flag
            // of "1" gives "Columns", and a missing flag or "0" gives "Columns & ShearWalls".
            if ((SP_Setting["AVAILABLE_UPDATE2"] != null) && SP_Setting["AVAILABLE_UPDATE2"].ToString() == "1") colText = "Columns";
            treeSettings.Nodes.Add(new TreeNode
            {
                Name = "column",
                Text = colText,
                Page = new UCBeam(),
                ImageKey = "column",
                SelectedImageKey = "column",
                ForeColor = titleNodeColor
            });
            TreeNode colNode = treeSettings.Nodes["column"];
            colNode.Nodes.Add(new TreeNode
            {
                Name = "columndrafting",
                Text = "Detailing Parameters",
                Page = new UCColDrafting(),
                ForeColor = subNodeColor
            });
            colNode.Nodes.Add(new TreeNode
            {
                Name = "columnlongitudinal",
                Text = "Longitudinal Reinforcement",
                Page = new UCColLongitudinal(),
                ForeColor = subNodeColor
            });
            colNode.Nodes.Add(new TreeNode
            {
                Name = "columnLateralreinf",
                Text = "Lateral Reinforcement",
                Page = new UCColLateral(),
                ForeColor = subNodeColor
            });
        }
        /// <summary>
        /// Called only when AVAILABLE_UPDATE2 is "1". It comes after AddColumnNode, so walls sit
        /// below columns.
        /// </summary>
        private void AddWallNode()
        {
            treeSettings.Nodes.Add(new TreeNode
            {
                Name = "wall",
                Text = "Shear Walls",
                Page = new UCBeam(),
                ImageKey = "shearwall",
                SelectedImageKey = "shearwall",
                ForeColor = titleNodeColor
            });
            TreeNode wallNode = treeSettings.Nodes["wall"];
            wallNode.Nodes.Add(new TreeNode
            {
                Name = "walldrafting",
                Text = "Detailing Parameters",
                Page = new UCWallDrafting(),
                ForeColor = subNodeColor
            });
            wallNode.Nodes.Add(new TreeNode
            {
                Name = "walllayout",
                Text = "Lateral Reinforcement",
                Page = new UCWallLateral(),
                ForeColor = subNodeColor
            });
            wallNode.Nodes.Add(new TreeNode
            {
                Name = "wallspandrel",
                Text = "Spandrels",
                Page = new UCWallSpandrel(),
                ForeColor = subNodeColor
            });
        }
        /// <summary>
        /// Called only when AVAILABLE_UPDATE5 is "1", and it is always the last group in the tree.
        /// </summary>
        private void AddAdvFondNode()
        {
            treeSettings.Nodes.Add(new TreeNode
            {
                Name = "advfond",
                Text = "Foundations/Slabs",
                Page = new UCBeam(),
                ImageKey = "fond",
                SelectedImageKey = "fond",
                ForeColor = titleNodeColor
            });
            TreeNode fondNode = treeSettings.Nodes["advfond"];
            fondNode.Nodes.Add(new TreeNode
            {
                Name = "fonddrafting",
                Text = "Detailing Parameters",
                Page = new UCFondDrafting(),
                ForeColor = subNodeColor
            });
            fondNode.Nodes.Add(new TreeNode
            {
                Name = "fondlongi",
                Text = "Longitudinal Reinforcement",
                Page = new UCFondLongitudinal(),
                ForeColor = subNodeColor
            });
            fondNode.Nodes.Add(new TreeNode
            {
                Name = "fondpunch",
                Text = "Punch Reinforcement",
                Page = new UCFondPunch(),
                ForeColor = subNodeColor
            });
            fondNode.Nodes.Add(new TreeNode
            {
                Name = "fondshear",
                Text = "Shear Reinforcement",
                Page = new UCFondShear(),
                ForeColor = subNodeColor
            });
            fondNode.Nodes.Add(new TreeNode
            {
                Name = "fondsec",
                Text = "Section Parameters",
                Page = new UCFondSection(),
                ForeColor = subNodeColor
            });
        }
        private void label1_Click(object sender, EventArgs e)
        {
            // Each index toggles on its own between two values. Normal 0 and selected 1 become 2
            // and 3, and 2 and 3 go back to 0 and 1. Any other value resets to 0 or 1.
            if (treeSettings.ImageIndex == 0) treeSettings.ImageIndex = 2;
            else treeSettings.ImageIndex = 0;

            if (treeSettings.SelectedImageIndex == 1) treeSettings.SelectedImageIndex = 3;
            else treeSettings.SelectedImageIndex = 1;
            // Expands every group after each swap.
            treeSettings.ExpandAll();
        }

        private void help_Click(object sender, EventArgs e)
        {
            if (treeSettings.SelectedNode != null)
            {
                string name;
                // A child node uses its parent's name, so all pages in a group share the group's
                // help file. The tree is two levels deep, so one step up always reaches a group.
                if (treeSettings.SelectedNode.Parent != null) name = treeSettings.SelectedNode.Parent.Name;
                else name = treeSettings.SelectedNode.Name;
                switch (name)
                {
                    case "general":
                        QuarelixHelp.Show("General.htm");
                        break;
                    case "plan":
                        QuarelixHelp.Show("Plan.htm");
                        break;
                    case "beam":
                        QuarelixHelp.Show("Settings1.htm");
                        break;
                    case "column":
                        QuarelixHelp.Show("Settings2.htm");
                        break;
                    case "wall":
                        QuarelixHelp.Show("Settings3.htm");
                        break;
                    case "advfond":
                        QuarelixHelp.Show("Settings4.htm");
                        break;
                    // Names not listed here, and the no-selection branch below, both fall back to
                    // "Settings.htm".
                    default:
                        QuarelixHelp.Show("Settings.htm");
                        break;
                }
            }
            else
                QuarelixHelp.Show("Settings.htm");
        }
    }
}
