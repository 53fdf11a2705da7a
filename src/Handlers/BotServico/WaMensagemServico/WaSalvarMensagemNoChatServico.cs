/*
 * Stores a batch of messages from one chat and runs the bot on each new one. Each message is
 * looked up by licence, bot account and message id, and stored ones are skipped, so the same list
 * can be passed again without making duplicates. A new message gets its own Guid and text fields
 * cut to 1000 characters. A missing sender, from or profile picture becomes an empty string, and
 * any media details go into a linked row. Then MonitorarMensagemServico decides the reply, and
 * only after that is the message marked as processed.
 */
using BootWhats.DB.Repository;
using BootWhats.Handlers.Uteis;
using BootWhats.Model;
using Microsoft.Web.WebView2.WinForms;
using static BootWhats.MasterForm;
using System.Linq;
using Util = BootWhats.Handlers.Uteis.Util;
using System.Collections.Generic;
using BootWhats.Classes.Model.WhatsApp;
using System;

namespace BootWhats.Handlers.BotServico.WaMensagemServico
{
    public static class WaSalvarMensagemNoChatServico
    {
        public static void Executar(List<messages> messages, string idSerialized, WebView2 browser)
        {
            foreach (var mensagen in messages)
            {
                //Validar se mensagem já foi processada
                var mensagemRespotirio = WaMensagemDoChatRepository.GetListAll("")
               .Where(x => x.LicencaId == InformacaoDoSistema.LicencaEmUsoId
               && x.MensagemId == mensagen.id
               && x.IdSerializedDoBot == ContaDoWhatsApp01.IdSerializedDoBot
               ).ToList();

                // Count >= 1 means a row already exists for this licence and account; nothing runs
                // again for it, the bot included.
                if (mensagemRespotirio.Count >= 1)
                {
                    //Mensagem já salda no banco de dados
                    continue;
                }

                //body largest 1000 chars
                var body = "";
                if (mensagen.body != null)
                {
                    body = mensagen.body;
                    // Longer than 999 characters is cut to the first 1000, so 1500 characters
                    // become 1000; text of 999 characters or fewer is kept whole.
                    if (body.Length > 999)
                    {
                        body = body.Substring(0, 1000);
                    }
                }

                var content = "";
                if (mensagen.content != null)
                {
                    content = mensagen.content;
                    if (content.Length > 999)
                    {
                        content = content.Substring(0, 1000);
                    }
                }

                // New key shared by the message row, the media row and both calls at the end of
                // the loop.
                var mensagenId = Guid.NewGuid();

                var profilePicThumb = "";
                // chat.contact is read without a check, so it must be present; only the picture
                // object may be null.
                if (mensagen.chat.contact.profilePicThumbObj != null)
                {
                    profilePicThumb = mensagen.chat.contact.profilePicThumbObj.eurl;
                }

                var senderIdSerialized = "";
                if (mensagen.sender != null)
                {
                    senderIdSerialized = mensagen.sender.id._serialized;
                }

                var fromIdSerialized = "";
                if (mensagen.from != null)
                {
                    fromIdSerialized = mensagen.from._serialized;
                }

                // True when the timestamp is five minutes or more before now, for example a
                // message sent at 10:00 and saved at 10:07; such messages are stored as already
                // processed, so they get no menu reply.
                var mensagemTemMaisDeCincoMinutos = Util.UnixTimeStampToDateTime(Convert.ToDouble(mensagen.timestamp)) > DateTime.Now.AddMinutes(-5)
                    ? false : true;

                var mensagem = new WaMensagemDoChat
                {
                    Id = mensagenId,
                    LicencaId = InformacaoDoSistema.LicencaEmUsoId,
                    IdSerializedDoBot = ContaDoWhatsApp01.IdSerializedDoBot,
                    Ack = mensagen.ack,
                    IsMyContact = Convert.ToBoolean(mensagen.chat.contact.isMyContact),
                    IsBusiness = Convert.ToBoolean(mensagen.chat.contact.isBusiness),
                    Body = body,
                    Content = content,
                    FromIdSerialized = fromIdSerialized,
                    MensagemId = mensagen.id,
                    ChatIdSerialized = idSerialized,
                    UrlFotoContato = profilePicThumb,
                    SenderIdSerialized = senderIdSerialized,
                    Type = mensagen.type,
                    Data = Util.UnixTimeStampToDateTime(Convert.ToDouble(mensagen.timestamp)),
                    ProcessadaPeloBot = mensagemTemMaisDeCincoMinutos
                };

                WaMensagemDoChatRepository.Add(mensagem);

                // A media row exists only for a message with mediaData; the file hash and the
                // upload hash come from different levels of the message object.
                if (mensagen.mediaData != null)
                {
                    var midia = new WaMidiaDaMensagem
                    {
                        Id = Guid.NewGuid(),
                        MensagemDoChatDoWaId = mensagenId,
                        ClientUrl = mensagen.clientUrl,
                        DirectPath = mensagen.directPath,
                        FileHash = mensagen.filehash,
                        FileName = mensagen.mediaData.filename,
                        Mimetype = mensagen.mediaData.mimetype,
                        Uploadhash = mensagen.mediaData.uploadHash
                    };

                    WaMidiaDaMensagemRepository.Add(midia);
                }

                // Runs after Add so the monitor can reread the row by mensagenId; the marking
                // comes last so the monitor sees the flag as it was stored.
                MonitorarMensagemServico.Executar(browser, mensagen, idSerialized, mensagenId);
                MarcarMensagemComoProcessadaPeloBotServico.Executar(mensagenId);
            }
        }
    }
}
