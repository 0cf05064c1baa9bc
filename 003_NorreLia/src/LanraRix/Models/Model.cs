/*
 * Builds the structural element hierarchy. Linear elements split into kinds with Stations (beams
 * and columns) and kinds without them (braces and edges), and each kind has a matching Set
 * collection. Beams and columns also carry a Spandrel or Pier label.
 */
using LanraRix.Data;

namespace LanraRix.Models;

public class Joints : Set<Joint>;

public class Label : NamedElement
{
    /// <summary>
    /// A null or empty Name counts as unassigned, so check this rather than testing the label for
    /// null.
    /// </summary>
    public bool IsAssign => !string.IsNullOrEmpty(Name);
}

public class Pier : Label;
public class Spandrel : Label;

public class Beam : BeamBase
{
    public Spandrel Spandrel { get; set; }
    
    public Beam()
    {
        // Created here so that Spandrel is non-null right after construction.
        Spandrel = new ();
    }
}

public class Beams : Set<Beam>;

public class BeamBase : LinearElementWithStation;

public class Brace : LinearElementNonStation;

public class Braces : Set<Brace>;

public class LinearElementNonStation : LinearElement;

public class LinearElementWithStation : LinearElement
{
    public Stations Stations { get; set; }

    public LinearElementWithStation()
    {
        Stations = new Stations();
    }
}

public class Column : ColumnBase
{
    public Pier Pier { get; set; }

    public Column()
    {
        Pier = new ();
    }
}

public class Columns : Set<Column>;

public class ColumnBase : LinearElementWithStation;

public class ColumnMultiSection : ColumnBase;

public class ColumnsMultiSection : Set<ColumnMultiSection>;

public class Edge : LinearElementNonStation;

public class Edges : Set<Edge>;
