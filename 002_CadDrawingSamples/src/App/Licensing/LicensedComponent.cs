/*
 * Holds a component's options, layout settings, flags and two item lists, with options, layout and
 * the lists created on first read so their getters never return null. A static constructor asks
 * the .NET license manager to validate the type once, before any instance or static member is
 * used.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Licensing;

namespace App.Licensing
{
    /// <summary>
    /// The license manager reads this attribute to find which provider checks the key for this
    /// type.
    /// </summary>
    [LicenseProviderAttribute(typeof(LicenseKeyProvider))]
    public sealed class LicensedComponent  //魔表对象
    {

        #region//魔表构造管理器

        /// <summary>
        /// Created on first read, so even after set_Options(null) the next get returns a fresh
        /// default instance.
        /// </summary>
        public ComponentOptions get_Options() { return options ?? (options = new ComponentOptions());} 
        public void set_Options(ComponentOptions a){options = a;}
        private ComponentOptions options;

        #endregion



        #region//魔表扁平处理管理器
        
        public LayoutSettings get_Layout() { return layout ?? (layout = new LayoutSettings());}
        public void set_Layout(LayoutSettings a) { layout = a;}
        private LayoutSettings layout;

        #endregion


        #region//魔表数据管理器


        public ComponentFlags Host;

        #endregion


        #region//数据单元列单元重构

        public List<ComponentItem> get_Items() { return items ?? (items = new List<ComponentItem>());  }
        /// <summary>
        /// Kept apart from the items list; each list is created separately on its first read.
        /// </summary>
        public List<ComponentItem> get_Children() {return children ?? (children = new List<ComponentItem>());}
        private List<ComponentItem> items;
        private List<ComponentItem> children;

        #endregion


        public LicensedComponent()
        {
        }

        public LicensedComponent(ComponentFlags a)
        {
            Host = a;
        }

        public LicensedComponent(ComponentOptions a)
        {
            options = a;
        }

        public LicensedComponent(ComponentOptions a, ComponentFlags b)
        {
            Host = b;
            options = a;
        }

        static LicensedComponent()
        {
            // If validation throws, the type initializer fails and every later use of this class
            // throws TypeInitializationException.
            LicenseManager.Validate(typeof(LicensedComponent));
        }
    }
}
