/*
 * Holds a view type fixed at construction, paired with a module that starts as null and is set
 * later through View.
 */
using System;
using System.Windows.Forms;
using NSEC.Controls;

namespace FenroVo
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

        public Type ViewType
        {
            get { return this.viewType; }
        }

        /// <summary>
        /// Nothing checks that the stored module matches ViewType, and null can be assigned again.
        /// </summary>
        public BaseModule View
        {
            get
            {
                return view;
            }
            set
            {
                view = value;
            }
        }
    }
}
