using MyProject;

namespace KnowledgeContest
{
    public partial class Frm_Title
    {
        /// <summary>
        /// 显示选题画面选中的题目
        /// </summary>
        public void initialize()
        {
            // Goes through the setter, so the index is clamped and ShowData redraws the question.
            xuhao = MyModule.int_tihao - 1;
        }
    }
}
