using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraBars;
using NSEC.Controls;

namespace FenroVo
{
    /// <summary>
    /// 功能区控制器：按下的按钮打开它的模块视图，放进内容区 WindowLayout.panel
    /// </summary>
    public class ControllerCH
    {
        static ControllerCH instance;

        //视图类型名 -> ContentView（同一视图类型的按钮共用一个视图）
        Hashtable contentTable = new Hashtable();
        BarItem downedButton;

        public static ControllerCH GetInstance()
        {
            // One controller per process, created on the first call.
            return instance = instance == null ? new ControllerCH() : instance;
        }

        public BarItem GetDownedButton()
        {
            return downedButton;
        }

        public string CurrentID
        {
            // Null until a module button is pressed, and a dialog button never becomes the pressed
            // button. The Tag must be a BarButtonItemTagObject or this cast throws.
            get { return downedButton == null ? null : ((BarButtonItemTagObject)downedButton.Tag).ID; }
        }

        /// <summary>
        /// 按钮对应的视图类型；视图尚未编入程序时为 null
        /// </summary>
        public static Type GetViewType(string view)
        {
            // Returns null rather than throwing when the name cannot be resolved. A name without
            // assembly qualification only resolves in this assembly or mscorlib.
            return Type.GetType(view, false);
        }

        /// <summary>
        /// 取视图，第一次使用时创建
        /// </summary>
        public ContentView GetContentView(Type type)
        {
            // Keyed by full type name, so buttons with the same view share one ContentView and its
            // state.
            ContentView content = contentTable[type.FullName] as ContentView;
            if (content == null)
            {
                content = new ContentView(type);
                contentTable.Add(type.FullName, content);
            }
            // A cached entry may have lost its View and is rebuilt here. The type needs a public
            // parameterless constructor and must derive from BaseModule, or this throws.
            if (content.View == null)
            {
                content.View = (BaseModule)Activator.CreateInstance(type);
                content.View.Dock = DockStyle.Fill;
            }
            return content;
        }

        /// <summary>
        /// 按下按钮：在内容区显示它的视图
        /// </summary>
        public void ButtonDown(BarItem button, Type type)
        {
            //对话框（不在内容区显示的单一设置）：以模式窗口打开
            if (typeof(Form).IsAssignableFrom(type))
            {
                // A dialog is created fresh on each click and disposed on close. The pressed
                // button and the content area stay as they were.
                using (Form form = (Form)Activator.CreateInstance(type))
                {
                    form.ShowDialog();
                }
                return;
            }
            // Set before the view is built, so if building it throws, CurrentID already names the
            // new button.
            downedButton = button;
            BaseModule view = GetContentView(type).View;
            //先卸下原视图（它的 Invalidated 见到 Parent==null 时回收资源），再放入新视图；
            //视图在 Panel 中放到面板上的背景图排在视图之后，由视图需要时提到前面
            WindowLayout.panel.Controls.Clear();
            WindowLayout.panel.Controls.Add(view);
            view.Panel(WindowLayout.panel);
            view.PostOnShow();
            view.Invalidate();
        }
    }
}
