/*
 * Code-behind for a user control that exposes a Text dependency property, defaulting to null, so
 * markup can bind or style it; the constructor loads the control's markup layout.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ConnectionProfileManager
{
    /// <summary>
    /// GroupHeader.xaml 的交互逻辑
    /// </summary>
    public partial class GroupHeader : UserControl
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(GroupHeader), new PropertyMetadata(null));
        public String Text
        {
            get { return (String)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
        public GroupHeader()
        {
            InitializeComponent();
        }

    }
}
