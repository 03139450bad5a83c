/*
 * Builds an HTML report on a load import: a timestamped summary table of counts, then up to three
 * detail sections. The sections list import link strings with no matching node, nodes that could
 * not take a load, and nodes with loads but no import data. The constructor only stores the
 * caller's path, count and lists, and CreateReport reads them later. So the lists must not be
 * null, and their items must fit the casts used there: strings for the first list and DessNode
 * objects for the other two. Property requests are handed to a SubReportProperties instance.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using RENVAREN.User;
using RENVAREN.Util;
using RENVAREN.Analysis.User;
using RENVAREN.Analysis;
namespace RENVAREN.UI
{
    public class LoadImportReport : BaseReport
    {
        #region Member vars
        private string mPath;
        private int mLoadsCreated;
        private ArrayList mNoNodeFound;
        private ArrayList mCantAdd;
        private ArrayList mNoLoadAdded;
        #endregion
        public LoadImportReport(UserSystem system, string importPath,int loadsCreated,ArrayList noNodeFound, ArrayList cantAdd, ArrayList noLoadAdded)
            : base(system, null)
        {
            mPath = importPath;
            mLoadsCreated = loadsCreated;
            mNoNodeFound = noNodeFound;
            mCantAdd = cantAdd;
            mNoLoadAdded = noLoadAdded;
        }
        #region BaseReport Implemenation
        protected override void CreateReport(Html doc)
        {
            doc.Anchor("top");
            doc.Text("h1", "Load Import Details");
            doc.Text("p", DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToLongTimeString());
            doc.Line();
            doc.Text("h2", "Summary");
            doc.BeginTable();
            doc.TableRow("Import File:", mPath);
            doc.TableRow("Loads Successfully Created:", mLoadsCreated.ToString());
            // The third cell is empty when the count is zero, and otherwise a "@"-prefixed link to
            // the section's anchor. Each section below is written only when its list is non-empty,
            // so a link never targets an anchor that was not emitted.
            doc.TableRow("No Matching Node Found for Load:", mNoNodeFound.Count.ToString(), mNoNodeFound.Count == 0 ? "" : "@<a href=\"#nonodefound\">Details</a>");
            doc.TableRow("Could Not Add Load Data to Node:", mCantAdd.Count.ToString(), mCantAdd.Count == 0 ? "" : "@<a href=\"#cantadd\">Details</a>");
            doc.TableRow("Load Data Was Not Imported:", mNoLoadAdded.Count.ToString(), mNoLoadAdded.Count == 0 ? "" : "@<a href=\"#noloadadded\">Details</a>");
            doc.EndTable();
            doc.Line();
            if (mNoNodeFound.Count > 0)
            {
                doc.Anchor("nonodefound");
                doc.Text("h2", "No Matching Node Found");
                doc.Text("p", "This list contains items found in the import data which cannot be matched to a node in DESS. This can be caused by typographical errors in DESS or in the import data, by either DESS or the import data being out of date, or by an error configuring the Link column of the data during import.");
                doc.BeginTable();
                doc.TableRow("Import Link Data");
                // Each item is cast to string, so an item of another type throws
                // InvalidCastException while the report is built.
                foreach (string s in mNoNodeFound)
                    doc.TableRow(s);
                doc.EndTable();
                doc.Break();
                doc.Link("Top", "#top");
                doc.Line();
            }

            if (mCantAdd.Count > 0)
            {
                doc.Anchor("cantadd");
                doc.Text("h2", "Could Not Add Load to Node");
                doc.Text("p", "This list contains nodes which were matched with an import data item, but a load element could not be created. This can be caused by the existence of other elements on the node which cannot coexist with a load (such as a generator or switch).");
                doc.BeginTable();
                doc.TableRow("Node ID", "Name", "Description", "Elements");
                string elms;
                // Items are cast to DessNode here and in the last section, so these lists must
                // hold only nodes.
                foreach (DessNode n in mCantAdd)
                {
                    // Reset per node so element names do not carry over between rows. A node with
                    // two elements gives both display names, each followed by a space.
                    elms = "";
                    foreach (Element e in n.Elements)
                        elms += System.Descriptor.GetDescriptor(e.SubType, true).DisplayName + " ";
                    doc.TableRow(n.ID.ToString(), n.Name, n.Description, elms);
                }
                doc.EndTable();
                doc.Break();
                doc.Link("Top", "#top");
                doc.Line();
            }

            if (mNoLoadAdded.Count > 0)
            {
                doc.Anchor("noloadadded");
                doc.Text("h2", "Load Data Not Imported");
                doc.Text("p", "This list contains nodes where loads or distribution transformers exist but no import data was defined.");
                doc.BeginTable();
                doc.TableRow("Node ID", "Name","Description");
                foreach (DessNode n in mNoLoadAdded)
                    doc.TableRow(n.ID.ToString(), n.Name, n.Description);
                doc.EndTable();
                doc.Break();
                doc.Link("Top", "#top");
                doc.Line();
            }
        }
        public override List<AnalysisProperty> GetAnalysisProperties()
        {
            // The sub-report gets this report's System, Data and Manager, so the properties it
            // returns come from the same system and manager.
            BaseReport subReport = new SubReportProperties(System, Data) { Manager = Manager };
            return subReport.GetAnalysisProperties();
        }
        #endregion
    }
}
