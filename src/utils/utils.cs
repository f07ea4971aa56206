// FormTextBox and FormCheckBox import this namespace; nothing of it is used.
namespace utils
{
}
