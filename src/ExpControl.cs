/*
 * Defines the base for an experiment controller, whose subclasses bind a form, drive a run (start,
 * pause, resume, stop) and save, export or reload its data. Overlay, peak, parameter-refresh and
 * sensitivity hooks do nothing unless overridden.
 */
using System.Collections.Generic;

namespace SECMGUI
{
    public abstract class ExpControl
    {
        public abstract void SetForm(SECMMainForm amain, IForm sf);
        public abstract void PaintProc();
        public abstract void Stop();
        public abstract void Pause();
        public abstract void Resume();
        public abstract void Save(string path);
        public abstract void Export(string path);
        public abstract void Load(List<float> data, SECMMainForm secm_main, IForm sf);

        public virtual void set_peak(PeakDefault peak)
        {
        }

        public virtual void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
        }

        public virtual void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
        }

        protected virtual void refresh_ir_dr_from_gui()
        {
        }

        protected virtual void set_sensitivity()
        {
        }

        /// <summary>
        /// Order matters: parameters are refreshed and sensitivity set before the form is bound,
        /// and drawing starts last, once the form exists.
        /// </summary>
        public void run(SECMMainForm amain, IForm sf)
        {
            refresh_ir_dr_from_gui();
            set_sensitivity();
            SetForm(amain, sf);
            PaintProc();
        }
    }
}
