/*
 * Declares the operations each experiment runner provides: form setup, running, stopping, pausing
 * and resuming.
 */
namespace SECMGUI
{
    public abstract class OperateObject
    {
        public abstract void SetForm(SECMMainForm amain, IForm sf);

        public abstract void PaintProc();

        public abstract void Stop();

        public abstract void Pause();

        public abstract void Resume();
    }
}
