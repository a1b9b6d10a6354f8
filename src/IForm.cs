/*
 * Contract for an experiment form: graph setup, label text, two plot point lists, saving and
 * loading an experiment, and access to its ExpControl.
 */
namespace SECMGUI
{
    public interface IForm
    {
        void CreateGraph(FormConfig Fc);
        void setLable(string str);
        void setLable_no_enter(string str);
        string getLable();
        void SetList(ZedGraph.PointPairList list);
        ZedGraph.PointPairList getList();
        void SetList2(ZedGraph.PointPairList list);
        ZedGraph.PointPairList getList2();
        void SaveExperiment();
        void LoadExperiment();
        ExpControl getControl();
    }
}
