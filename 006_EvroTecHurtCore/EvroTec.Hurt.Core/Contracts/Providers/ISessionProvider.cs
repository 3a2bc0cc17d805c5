/*
 * Declares session storage keyed by Guid. It covers opening a session for a client, reading with
 * or without a client id, switching the client, closing one session, and closing or removing
 * sessions opened before a given time.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers;

#region

using System;
using EvroTec.Hurt.Model;

#endregion

public interface ISessionProvider
{
    Sesja Get(Guid sessionId, long clientId);
    Sesja Get(Guid sessionId);
    void CloseOpenedBefore(DateTime time);
    void RemoveOpenedBefore(DateTime time);
    /// <summary>
    /// representativeId is nullable, so a switch may carry no representative.
    /// </summary>
    void SwitchClient(Guid sessionId, long oldClientID, long newClientId, long? representativeId);
    void Close(Guid sessionId);
    Guid New(long clientId, string userAgent, string userIp, DateTime? expirationDate);
}
