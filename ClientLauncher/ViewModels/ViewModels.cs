namespace ClientLauncher.ViewModels
{
}
