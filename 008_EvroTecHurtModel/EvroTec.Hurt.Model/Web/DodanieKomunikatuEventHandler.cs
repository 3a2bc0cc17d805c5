/*
 * Declares a delegate signature for handlers that receive the sender and a
 * DodanieKomunikatuEventArgs.
 */
namespace EvroTec.Hurt.Model.Web
{
    public delegate void DodanieKomunikatuEventHandler(object sender, DodanieKomunikatuEventArgs args);
}
