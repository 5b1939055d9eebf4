/*
 * View model that only sets its page title and holds nothing else.
 */
namespace AmazigConjugationApp.ViewModels
{
    class DocumentViewModel : BaseViewModel
    {
        public DocumentViewModel()
        {
            Title = "Tajerrumt";
        }
    }
}
