/*
 * A WPF header control that carries a caption and a checked flag as dependency properties, so both
 * can be bound or styled, and passes clicks on its inner HeaderCheckBox straight to subscribers.
 */
using System.Windows;
using System.Windows.Controls;

namespace ConnectionProfileManager
{
    public partial class CheckBoxGroupHeader : UserControl
    {
        #region static members
        public static readonly DependencyProperty TextProperty;
        public static readonly DependencyProperty IsCheckedProperty;
        #endregion

        #region constructor
        /// <summary>
        /// Runs once before any instance exists; Text defaults to null and IsChecked to false until
        /// set or bound.
        /// </summary>
        static CheckBoxGroupHeader()
        {
             TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(CheckBoxGroupHeader), new PropertyMetadata(null));
             IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool), typeof(CheckBoxGroupHeader), new PropertyMetadata(false));
        }

        public CheckBoxGroupHeader()
        {
            InitializeComponent();
        }
        #endregion

        #region public members
        //------------------------------------------------------------------------
        /// <summary>
        /// Text content.
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        //------------------------------------------------------------------------
        /// <summary>
        /// IsChecked content.
        /// </summary>
        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        /// <summary>
        /// Handlers are attached to HeaderCheckBox itself, so the sender they see is that checkbox;
        /// subscribe only after the constructor has run InitializeComponent.
        /// </summary>
        public event RoutedEventHandler CheckBoxClick
        {
            add { HeaderCheckBox.Click += value; }
            remove { HeaderCheckBox.Click -= value; }
        }
        #endregion
    }
}
