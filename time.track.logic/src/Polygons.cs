/*
 * Plain data holders for a zone shape: identifiers, name, type and radius as strings, plus a list
 * of coordinate strings.
 */
using System;
using System.Collections.Generic;

public class Polygons
{
    public Guid idPolygons { get; set; }
    public string zoneName { get; set; }
    public string idZones { get; set; }       
    public string type { get; set; }
    public string radius { get; set; }
    public List<Coordinates> coordinates { get; set; }    
}

public class Coordinates
{
    public string coordinates { get; set; }
}
