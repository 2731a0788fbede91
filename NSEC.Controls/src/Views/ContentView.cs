/*
 * Pairs a view Type, fixed at construction, with a BaseModule instance that starts null and is
 * assigned later through View.
 */
using System;

namespace NSEC.Controls.Views
{
    public class ContentView
    {
        private Type viewType;
        private BaseModule view;

        public ContentView(Type type)
        {
            this.viewType = type;
            this.view = null;
        }

        /// <summary>
        /// 视图类型
        /// </summary>
        public Type ViewType
        {
            get { return viewType;}
        }

        /// <summary>
        /// 视图实例
        /// </summary>
        public BaseModule View
        {
            get { return view; }
            set { view = value; }
        }
    }
}
