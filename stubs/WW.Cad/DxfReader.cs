// Stand-in for the WW.Cad DXF library: the reader of ASCII DXF files (HEADER, TABLES, BLOCKS and ENTITIES sections).
using System.Collections.Generic;
using System.IO;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using Pairs = System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>>;

namespace WW.Cad.IO
{
    public class DxfReader
    {
        /// <summary>Reads an ASCII DXF file. Entities of unknown types, meshes and paper space are left out.</summary>
        public static DxfModel ReadDxf(string file)
        {
            string[] lines = File.ReadAllLines(file);
            DxfModel model = new DxfModel();
            string section = null;
            DxfBlock block = null;
            DxfEntity owner = null;  // the POLYLINE or INSERT that takes the VERTEX or ATTRIB records that follow
            int i = 0;
            while (i + 1 < lines.Length)
            {
                // One record: the type after group 0, then its groups up to the next group 0.
                string type = lines[i + 1].Trim();
                Pairs g = new Pairs();
                for (i += 2; i + 1 < lines.Length && lines[i].Trim() != "0"; i += 2)
                {
                    int code = int.Parse(lines[i].Trim());
                    g.Add(new KeyValuePair<int, string>(code, code == 1 || code == 3 ? lines[i + 1] : lines[i + 1].Trim()));
                }
                if (type == "SECTION")
                {
                    section = Find(g, 2);
                    // Of the HEADER variables only $ATTMODE is read, whereas CadLib keeps the
                    // other header variables too.
                    for (int k = 0; k + 1 < g.Count; k++)
                        if (g[k].Key == 9 && g[k].Value == "$ATTMODE")
                            model.Header.AttributeVisibility = (AttributeVisibility)(int)Dxf.D(g[k + 1].Value);
                }
                else if (type == "ENDSEC")
                    section = null;
                else if (section == "TABLES")
                    ReadTableEntry(model, type, g);
                else if (type == "BLOCK")
                {
                    block = new DxfBlock();
                    foreach (KeyValuePair<int, string> p in g)
                        if (p.Key == 10 || p.Key == 20) block.BasePoint = Dxf.P(block.BasePoint, p.Key, p.Value);
                    model.Blocks[Find(g, 2) ?? ""] = block;
                }
                else if (type == "ENDBLK")
                    block = null;
                else if (section == "ENTITIES" || section == "BLOCKS")
                {
                    bool part = type == "VERTEX" || type == "ATTRIB" || type == "SEQEND";
                    DxfEntity e = Create(type, g, owner);
                    if (!part)
                        owner = e;
                    if (e == null)
                        continue;
                    e.Model = model;
                    e.Read(g);
                    if (!part)
                    {
                        if (block != null) block.Entities.Add(e);
                        else if (!e.PaperSpace) model.Entities.Add(e);
                    }
                    else if (owner is DxfInsert) (owner as DxfInsert).Attributes.Add((DxfAttribute)e);
                    else if (owner is DxfPolyline3D) (owner as DxfPolyline3D).Vertices.Add((DxfVertex3D)e);
                    else if (owner is DxfPolyline2D) (owner as DxfPolyline2D).Vertices.Add((DxfVertex2D)e);
                    else if ((((DxfVertex2D)e).Flags & 8) != 0) (owner as DxfPolyline2DSpline).ApproximationPoints.Add((DxfVertex2D)e);
                }
            }
            return model;
        }

        private static string Find(Pairs g, int code)
        {
            foreach (KeyValuePair<int, string> p in g)
                if (p.Key == code)
                    return p.Value;
            return null;
        }

        private static void ReadTableEntry(DxfModel model, string type, Pairs g)
        {
            string name = Find(g, 2) ?? "";
            if (type == "LAYER")
            {
                DxfLayer l = model.GetLayer(name);
                foreach (KeyValuePair<int, string> p in g)
                    if (p.Key == 62) l.ColorIndex = (int)Dxf.D(p.Value);
                    else if (p.Key == 420) l.TrueColor = Dxf.Rgb((int)Dxf.D(p.Value));
                    else if (p.Key == 6) l.LineTypeName = p.Value;
            }
            else if (type == "LTYPE")
            {
                DxfLineType t = model.LineTypes[name] = new DxfLineType();
                foreach (KeyValuePair<int, string> p in g)
                    if (p.Key == 49) t.Lengths.Add(Dxf.D(p.Value));
            }
            else if (type == "STYLE")
            {
                DxfTextStyle s = model.GetStyle(name);
                foreach (KeyValuePair<int, string> p in g)
                    if (p.Key == 3) s.FontFile = p.Value;
                    else if (p.Key == 1000) s.FamilyName = p.Value;
                    else if (p.Key == 1071) s.Flags = (int)(long)Dxf.D(p.Value);
            }
        }

        /// <summary>The entity for a record; a VERTEX or ATTRIB only when the entity before it takes one.</summary>
        private static DxfEntity Create(string type, Pairs g, DxfEntity owner)
        {
            switch (type)
            {
                case "LINE": return new DxfLine();
                case "POINT": return new DxfPoint();
                case "CIRCLE": return new DxfCircle();
                case "ARC": return new DxfArc();
                case "ELLIPSE": return new DxfEllipse();
                case "LWPOLYLINE": return new DxfLwPolyline();
                case "MLINE": return new DxfMLine();
                case "SOLID": return new DxfSolid();
                case "HATCH": return new DxfHatch();
                case "TEXT": return new DxfText();
                case "MTEXT": return new DxfMText();
                case "ATTDEF": return new DxfAttributeDefinition();
                case "INSERT": return new DxfInsert();
                case "ATTRIB": return owner is DxfInsert ? new DxfAttribute() : null;
                case "VERTEX":
                    return owner is DxfPolyline3D ? new DxfVertex3D()
                        : owner is DxfPolyline2D || owner is DxfPolyline2DSpline ? (DxfEntity)new DxfVertex2D() : null;
                case "POLYLINE":
                    // Flags: 4 spline-fit, 8 3D polyline, 16 polygon mesh, 64 polyface mesh.
                    int flags = (int)Dxf.D(Find(g, 70) ?? "0");
                    // A mesh also leaves owner null, so its VERTEX records are dropped along with
                    // it; CadLib reads such polylines as mesh entities.
                    if ((flags & 80) != 0) return null;
                    if ((flags & 8) != 0) return new DxfPolyline3D();
                    return (flags & 4) != 0 ? new DxfPolyline2DSpline() : (DxfEntity)new DxfPolyline2D();
            }
            return null;
        }
    }
}
