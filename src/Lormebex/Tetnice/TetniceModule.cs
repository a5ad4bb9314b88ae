/*
 * Builds a module that pairs a control holding eight pages with a data module, and moves values
 * between them through the data module's GetData and SetData. The constructor creates and
 * initializes both before either method is called. Dispose releases the control's first child and
 * drops the data reference before base disposal.
 */
using System.Windows.Forms;

using Lormebex.Core;

namespace Lormebex.Tetnice
{
    public class TetniceModule : AbstractModule
    {
        public TetniceModule()
        {
            base.Control = new TetniceControl();
            base.Data = new TetniceDataModule();
            base.Data.Initialize();
        }

        public override void GetData()
        {
            TetniceControl ctrl = (TetniceControl)this.control;

            // The pages go in Page1 to Page8 order, and SetData passes the same order, so both
            // calls see the pages in matching positions.
            data.GetData(new Control[]{
                ctrl.Page1 ,
                ctrl.Page2 ,
                ctrl.Page3 ,
                ctrl.Page4 ,
                ctrl.Page5 ,
                ctrl.Page6 ,
                ctrl.Page7 ,
                ctrl.Page8 
            });
        }

        public override void SetData()
        {
            TetniceControl ctrl = (TetniceControl)this.control;

            data.SetData(new Control[]{
                ctrl.Page1 ,
                ctrl.Page2 ,
                ctrl.Page3 ,
                ctrl.Page4 ,
                ctrl.Page5 ,
                ctrl.Page6 ,
                ctrl.Page7 ,
                ctrl.Page8
            });
        }

        public override string ToString()
        {
            return "Tętnice szyjne i kręgowe";
        }

        public override void Dispose(bool disposing)
        {
            try
            {
                // The try/finally lets base.Dispose run even if disposing the child throws.
                if (control.Controls != null && control.Controls.Count > 0)
                {
                    control.Controls[0].Dispose();
                }

                data = null;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
