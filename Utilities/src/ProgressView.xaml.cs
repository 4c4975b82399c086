/*
 * The update progress window passes fixed sizing, owner-centred placement, no resizing and the
 * view model to the base constructor, then binds the same view model as DataContext.
 */
namespace Utilities
{
    using CommonUtils.Mvvm;
    using System.Windows;

    /// <summary>
    /// Interaction logic for ProgressView.xaml.
    /// </summary>
    public partial class ProgressView
    {
        public ProgressView(ProgressViewModel viewmodel)
                    : base(EnumSizeToContent.None,
                            WindowStartupLocation.CenterOwner,
                            ResizeModeEnum.NoResize,
                            viewmodel)
        {
            InitializeComponent();
            DataContext = viewmodel;
        }
    }
}
