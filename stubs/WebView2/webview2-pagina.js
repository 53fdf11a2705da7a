// Stand-in for the WhatsApp Web page (with its WPP object already in place) that the WebView2
// control shows: one connected account, contacts, groups and labels from the data file, chats that
// the account's sends and the incoming file fill. Ids are plain strings ("5511...@c.us"), except
// getMyUserId and the chat/message ids, which are {server, user, _serialized}.
// Every message or file sent is one JSON line in the outbox:
//   {"to":"<id>","type":"text","text":"..."}
//   {"to":"<id>","type":"image|document|audio|video","caption":"...","filename":"..."|null,"mimetype":"..."|null,"bytes":n}
//   {"to":"<id>","type":"contact","text":"<contact id>"}
// An incoming message is one JSON line in the incoming file: {"from":"5511987650001","body":"oi"}.
// For tries: Pagina.conectado = false shows the QR code; document.avisos.push('alert-phone') (or
// 'alert-computer', 'msg-time', 'alert-battery', 'outro-local') shows that alert on the page.
var window = this;
var console = { log: function () { }, warn: function () { }, error: function () { } };

var Pagina = (function () {
    var dados = JSON.parse(anfitriao.LerDados());
    var meuId = idDe(anfitriao.MeuNumero() || dados.meuNumero);
    var contatos = (dados.contatos || []).map(function (c) { c.id = idDe(c.id); return c; });
    var grupos = dados.grupos || [];
    var etiquetas = dados.etiquetas || [];
    var chats = [];
    var sequencia = 0;

    function idDe(numero) {
        numero = String(numero);
        return numero.indexOf('@') >= 0 ? numero : numero.replace(/\D/g, '') + '@c.us';
    }
    function usuario(id) { return id.split('@')[0]; }
    function wid(id) { return { server: id.split('@')[1], user: usuario(id), _serialized: id }; }
    function grupo(id) { return grupos.filter(function (g) { return g.id === id; })[0]; }
    function dadosDoContato(id) { return contatos.filter(function (c) { return c.id === id; })[0] || {}; }

    function conhecidos() {
        var ids = [meuId];
        contatos.forEach(function (c) { ids.push(c.id); });
        grupos.forEach(function (g) { ids = ids.concat(g.participantes); });
        chats.forEach(function (c) { ids.push(c.id); });
        return ids;
    }

    // The account's id for a number, or null when it is not on WhatsApp. A Brazilian mobile is
    // found with or without its ninth digit, under the one id it has.
    function resolver(numero) {
        var id = idDe(numero);
        if (id.indexOf('@g.us') > 0) return grupo(id) ? id : null;
        var u = usuario(id), ids = conhecidos(), formas = [u];
        if (/^55\d{10}$/.test(u)) formas.push(u.substr(0, 4) + '9' + u.substr(4));
        if (/^55\d{2}9\d{8}$/.test(u)) formas.push(u.substr(0, 4) + u.substr(5));
        for (var i = 0; i < formas.length; i++)
            if (ids.indexOf(formas[i] + '@c.us') >= 0) return formas[i] + '@c.us';
        return null;
    }

    function contato(id) {
        var c = dadosDoContato(id);
        return {
            id: id, name: c.name || null, shortName: c.name ? c.name.split(' ')[0] : null,
            pushname: c.pushname || c.name || null, formattedName: c.name || '+' + usuario(id),
            type: 'in', isMe: id === meuId, isUser: true, isWAContact: true, isMyContact: !!c.isMyContact,
            isBusiness: !!c.isBusiness, isContactBlocked: false, labels: (c.labels || []).map(Number)
        };
    }
    function contatoDoChat(id) {
        var c = contato(id);
        c.id = wid(id);
        c.profilePicThumbObj = null;
        return c;
    }

    function chatDe(id) {
        var c = chats.filter(function (x) { return x.id === id; })[0];
        if (!c) { c = { id: id, t: 0, unreadCount: 0, mensagens: [] }; chats.push(c); }
        return c;
    }
    function chatPublico(c) {
        var g = grupo(c.id);
        return {
            id: wid(c.id), name: g ? g.name : contato(c.id).formattedName, t: c.t, unreadCount: c.unreadCount,
            isGroup: !!g, archive: false, pin: 0, contact: contatoDoChat(c.id)
        };
    }
    function registrar(chatId, de, tipo, corpo, midia) {
        var c = chatDe(chatId), agora = Math.floor(Date.now() / 1000);
        sequencia++;
        var m = { id: (de === meuId) + '_' + chatId + '_' + agora + '' + sequencia, de: de, tipo: tipo, corpo: corpo, t: agora, midia: midia };
        c.mensagens.push(m);
        c.t = agora;
        if (de !== meuId) c.unreadCount++;
        return m;
    }
    function mensagemPublica(c, m) {
        return {
            id: m.id, body: m.corpo, caption: m.midia ? m.corpo : null, type: m.tipo, ack: m.de === meuId ? 1 : 0,
            t: m.t, timestamp: m.t, self: m.de === meuId ? 'out' : 'in', isMedia: !!m.midia,
            chatId: wid(c.id), from: wid(m.de), to: wid(m.de === meuId ? c.id : meuId),
            sender: { id: wid(m.de), isMe: m.de === meuId, isMyContact: !!dadosDoContato(m.de).isMyContact, type: 'in' },
            chat: { id: wid(c.id), isGroup: !!grupo(c.id), contact: contatoDoChat(c.id) },
            mediaData: m.midia || null
        };
    }

    function enviar(para, tipo, campos) {
        var id = resolver(para);
        if (!id) throw new Error('Número não está no WhatsApp: ' + para);
        var linha = { to: id, type: tipo };
        for (var k in campos) linha[k] = campos[k];
        anfitriao.AnexarSaida(JSON.stringify(linha));
        var midia = tipo === 'text' || tipo === 'contact' ? null : { filename: campos.filename, mimetype: campos.mimetype, type: tipo };
        var m = registrar(id, meuId, tipo === 'text' ? 'chat' : tipo === 'contact' ? 'vcard' : tipo, campos.text != null ? campos.text : campos.caption, midia);
        return { id: m.id, ack: 1, from: meuId, to: id };
    }

    function participantes(g) {
        return [meuId].concat(g.participantes).map(function (id) {
            var admin = (g.admins || []).indexOf(id) >= 0;
            return { id: id, user: usuario(id), isAdmin: admin, isSuperAdmin: admin && id === meuId };
        });
    }
    function listaDeIds(ids) {
        return (Array.isArray(ids) ? ids : [ids]).map(resolver).filter(function (id) { return id && id !== meuId; });
    }

    var pagina = {
        conectado: true,
        resolver: resolver,

        receberEntrada: function () {
            anfitriao.LerEntrada().split('\n').forEach(function (linha) {
                var e;
                try { e = JSON.parse(linha); } catch (x) { return; }
                if (!e || e.from == null) return;
                var de = resolver(e.from) || idDe(e.from);
                registrar(de, de, e.type || 'chat', String(e.body != null ? e.body : e.text || ''), null);
            });
        },

        html: function () {
            var corpo = pagina.conectado
                ? '<div id="lado"><div id="lista-de-conversas" data-testid="lista-de-conversas" aria-label="Lista de conversas"></div></div><div id="principal"></div>'
                : '<div data-ref="qr"><img alt="Scan me!" src=""></div>';
            return '<html lang="pt-BR"><head><title>WhatsApp</title></head><body><div id="app">' + corpo +
                document.avisos.map(function (a) { return '<span data-icon="' + a + '"></span>'; }).join('') +
                '</div></body></html>';
        },

        WPP: {
            conn: {
                getMyUserId: function () { return wid(meuId); },
                changeEnviromentDevice: function () { return true; }
            },
            whatsapp: {
                functions: {
                    isLoggedIn: function () { return pagina.conectado; },
                    isLidMigrated: function () { return false; }
                }
            },
            contact: {
                queryExists: function (numero) {
                    var id = resolver(numero);
                    return id ? { wid: id, jid: id, biz: !!dadosDoContato(id).isBusiness } : null;
                },
                get: function (id) {
                    id = resolver(id);
                    return id ? contato(id) : null;
                },
                list: function (opcoes) {
                    opcoes = opcoes || {};
                    return contatos.filter(function (c) {
                        if (opcoes.onlyMyContacts && !c.isMyContact) return false;
                        if (opcoes.withLabels) return (c.labels || []).some(function (l) { return opcoes.withLabels.map(String).indexOf(String(l)) >= 0; });
                        return true;
                    }).map(function (c) { return contato(c.id); });
                }
            },
            chat: {
                sendTextMessage: function (para, texto) {
                    return enviar(para, 'text', { text: String(texto) });
                },
                sendFileMessage: function (para, conteudo, opcoes) {
                    opcoes = opcoes || {};
                    var preparado = typeof arquivoParaEnvio !== 'undefined' && arquivoParaEnvio.dados === conteudo ? arquivoParaEnvio.nome : null;
                    var mime = /^data:([^;,]+)/.exec(conteudo);
                    return enviar(para, opcoes.type || 'document', {
                        caption: opcoes.caption || '', filename: opcoes.filename || preparado || null,
                        mimetype: mime ? mime[1] : null, bytes: anfitriao.BytesDoConteudo(conteudo)
                    });
                },
                sendVCardContactMessage: function (para, contatoEnviado) {
                    return enviar(para, 'contact', { text: idDe(contatoEnviado.id || contatoEnviado) });
                },
                list: function (opcoes) {
                    opcoes = opcoes || {};
                    return chats.filter(function (c) { return !opcoes.onlyWithUnreadMessage || c.unreadCount > 0; })
                        .sort(function (a, b) { return b.t - a.t; }).map(chatPublico);
                },
                getMessages: function (id) {
                    var c = chats.filter(function (x) { return x.id === idDe(id); })[0];
                    return c ? c.mensagens.map(function (m) { return mensagemPublica(c, m); }) : [];
                },
                markIsRead: function (id) {
                    var c = chats.filter(function (x) { return x.id === idDe(id); })[0];
                    if (c) c.unreadCount = 0;
                    return !!c;
                }
            },
            group: {
                getAllGroups: function () {
                    return grupos.map(function (g) { return { id: g.id, name: g.name, groupMetadata: { subject: g.name } }; });
                },
                getParticipants: function (id) {
                    var g = grupo(id);
                    return g ? participantes(g) : [];
                },
                create: function (nome, ids) {
                    var g = { id: '120363' + Date.now() + grupos.length + '@g.us', name: String(nome), participantes: listaDeIds(ids), admins: [meuId] };
                    grupos.push(g);
                    return { gid: wid(g.id), participants: participantes(g) };
                },
                addParticipants: function (id, ids) {
                    var g = grupo(id);
                    if (!g) throw new Error('Grupo não encontrado: ' + id);
                    listaDeIds(ids).forEach(function (p) { if (g.participantes.indexOf(p) < 0) g.participantes.push(p); });
                    return participantes(g);
                },
                removeParticipants: function (id, ids) {
                    var g = grupo(id);
                    if (!g) throw new Error('Grupo não encontrado: ' + id);
                    var fora = listaDeIds(ids);
                    g.participantes = g.participantes.filter(function (p) { return fora.indexOf(p) < 0; });
                    return participantes(g);
                }
            },
            labels: {
                getAllLabels: function () {
                    return etiquetas.map(function (l) {
                        var total = contatos.filter(function (c) { return (c.labels || []).map(String).indexOf(String(l.id)) >= 0; }).length;
                        return { id: String(l.id), name: l.name, colorIndex: l.colorIndex || 0, count: String(total) };
                    });
                }
            }
        }
    };
    return pagina;
})();

var WPP = Pagina.WPP;

var document = { title: 'WhatsApp', avisos: [], documentElement: {} };
Object.defineProperty(document.documentElement, 'outerHTML', { get: function () { return Pagina.html(); } });
