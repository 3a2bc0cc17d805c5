/*
 * Steps for building an outgoing email from a notification template. Each takes the message by
 * ref, so it can change or replace the caller's EmailMessageDto.
 */
using EvroTec.Hurt.Core.Maile.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs.EmailMessage;

namespace EvroTec.Hurt.Core.Contracts.Parsers
{
  public interface IMailParser
  {
    void ParseEmailTemplate(INotificationToParseAndSend emailTemplate, ref EmailMessageDto mailToSend);

    void AddTrackingCode(INotificationToParseAndSend emailTemplate, ref EmailMessageDto mailToSend);

    void AddMailFooter(INotificationToParseAndSend emailTemplate, ref EmailMessageDto mailToSend);
  }
}
