namespace ManagerUI.Common
{
}
