/*
 * Gives a wizard page a design-time "Remove Page" command that, in one designer transaction,
 * detaches the page from its parent wizard and destroys it, or disposes it when it has no wizard
 * parent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel.Design;

namespace Gui.Wizard
{
    public class WizardPageDesigner : ParentControlDesigner
    {
        public override DesignerVerbCollection Verbs
        {
            get
            {
                DesignerVerbCollection verbs = new DesignerVerbCollection();
                // A new collection is built on every read, so the verb list holds just this one
                // entry.
                verbs.Add(new DesignerVerb("Remove Page", new EventHandler(handleRemovePage)));
                return verbs;
            }
        }

        private void handleRemovePage(object sender, EventArgs e)
        {
            WizardPage page = Control as WizardPage;
            IDesignerHost designer = (IDesignerHost)GetService(typeof(IDesignerHost));
            IComponentChangeService service = (IComponentChangeService)GetService(typeof(IComponentChangeService));

            // The transaction groups the changes below so the designer can treat the removal as
            // one undoable step. It is committed only after whichever branch runs has finished.
            DesignerTransaction transaction = designer.CreateTransaction("Remove Page");
            if (page.Parent is Wizard)
            {
                Wizard wizard = page.Parent as Wizard;
                service.OnComponentChanging(wizard, null);
                wizard.Pages.Remove(page);
                wizard.Controls.Remove(page);
                service.OnComponentChanged(wizard, null, null, null);
                designer.DestroyComponent(page);
            }
            else
            {
                service.OnComponentChanging(page, null);
                page.Dispose();
                service.OnComponentChanged(page, null, null, null);
            }

            transaction.Commit();
        }

    } // WizardPageDesigner
}
