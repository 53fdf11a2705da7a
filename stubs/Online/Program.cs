// Stand-in for the vendor's online services that BootWhats calls: the API behind
// Handlers/ApiServico (licence and registration, usage history, requested-message queue), the push
// hub of Handlers/PushService, the public IP / location and time look-ups (PushService,
// TimeZoneServico), the script server and the update server. Everything is kept in memory.
// Licence and registration always refuse: this server registers nobody and never issues a licence.
// Listens on http://127.0.0.1:5057 unless --urls says otherwise.
using System.Collections.Concurrent;
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.FileProviders;

var builder = WebApplication.CreateBuilder(args);
if (string.IsNullOrEmpty(builder.Configuration["urls"]))
    builder.WebHost.UseUrls("http://127.0.0.1:5057");
// Property names go out as the program writes them (NumeroTelefone, city, ...).
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
builder.Services.AddSignalR();
builder.Services.AddSingleton<Registros>();
var app = builder.Build();

// Folders: settings Online:PastaScripts, Online:PastaAtualizacao, Online:ArquivoNegocios
// (env Online__PastaAtualizacao=..., or --Online:PastaAtualizacao=...); defaults beside this project.
string pastaDoProjeto = typeof(Registros).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>()
    .First(a => a.Key == "PastaDoProjeto").Value!;
string Caminho(string chave, string padrao) =>
    Path.GetFullPath(app.Configuration[chave] is { Length: > 0 } valor ? valor : Path.Combine(pastaDoProjeto, padrao));
string pastaScripts = Caminho("Online:PastaScripts", "../scripts");
string pastaAtualizacao = Caminho("Online:PastaAtualizacao", "atualizacao");
string arquivoNegocios = Caminho("Online:ArquivoNegocios", "negocios.json");

#region Arquivos: atualização e scripts
if (Directory.Exists(pastaAtualizacao))
    app.UseStaticFiles(new StaticFileOptions
    {
        FileProvider = new PhysicalFileProvider(pastaAtualizacao),
        RequestPath = "/repositorio/bootwhats/motordeenvio",
        ServeUnknownFileTypes = true,
        DefaultContentType = "application/octet-stream",
    });
else
    app.Logger.LogWarning("Pasta de atualização não encontrada: {Pasta}", pastaAtualizacao);

if (Directory.Exists(pastaScripts))
    app.UseStaticFiles(new StaticFileOptions
    {
        FileProvider = new PhysicalFileProvider(pastaScripts),
        ServeUnknownFileTypes = true,
        DefaultContentType = "application/octet-stream",
    });
else
    app.Logger.LogWarning("Pasta de scripts não encontrada: {Pasta}", pastaScripts);
#endregion

#region Licença e cadastro: sempre recusados
// No machine, e-mail, entity or licence is known here, and none can be added.
app.MapGet("/api/Licenca/EmailPorMacAdressCpu", (string? macs, string? cpu) => Results.Json(""));
app.MapGet("/api/Licenca/PorEmail", (string? email) => Results.Json(Array.Empty<object>()));
app.MapGet("/api/Licenca/{id:guid}", (Guid id) => Results.Text($"Licença {id} não encontrada.", statusCode: 404));
app.MapPost("/api/Licenca", (JsonObject licenca) =>
    Results.Text("Licença recusada: este serviço não emite licenças.", statusCode: 403));
app.MapGet("/api/Entidade/IdPorEmail", (string? email) => Results.Json(Guid.Empty));
app.MapGet("/api/Entidade/CpfCnpjCadastrado", (string? cpfCnpj) => Results.Json(false));
app.MapPost("/api/Entidade", (JsonObject entidade) =>
    Results.Text("Cadastro recusado: este serviço não aceita novos cadastros.", statusCode: 403));
#endregion

#region Histórico de utilização do sistema
app.MapPost("/api/HistoricoDeUtilizacaoDoSistema", (JsonObject historico, Registros registros) =>
{
    registros.Historicos.Enqueue(historico);
    return Results.Ok();
});
app.MapGet("/api/HistoricoDeUtilizacaoDoSistema", (Registros registros) => registros.Historicos.ToArray());
#endregion

#region Mensagens solicitadas
// An outside system (or a test) hands a message in; the program lists them and deletes the ones it took.
app.MapPost("/api/MensagemSolicitada", (MensagemSolicitada mensagem, Registros registros) =>
{
    lock (registros.Mensagens)
        registros.Mensagens.Add(mensagem);
    return Results.Ok(mensagem);
});
app.MapGet("/api/MensagemSolicitada", (Registros registros) =>
{
    lock (registros.Mensagens)
        return registros.Mensagens.ToArray();
});
// Each given message removes one equal message from the queue; answers how many were removed.
app.MapPost("/api/MensagemSolicitada/Apagar", (List<MensagemSolicitada> mensagens, Registros registros) =>
{
    lock (registros.Mensagens)
        return mensagens.Count(m => registros.Mensagens.Remove(m));
});
#endregion

#region Notificações (hub)
app.MapHub<NotificacaoHub>("/Notification-Hub");
app.MapGet("/api/Notificacao", (Registros registros) => registros.Notificacoes.ToArray());
app.MapGet("/api/Notificacao/Conexoes", (Registros registros) => registros.Conexoes.Values.ToArray());
#endregion

#region IP público, localização e hora
// Address the request came from (loopback here), as plain text.
app.MapGet("/ip/{**resto}", (HttpContext contexto) => contexto.Connection.RemoteIpAddress?.MapToIPv4().ToString() ?? "127.0.0.1");
// Location of an address: the place set in Online:Cidade / Online:Regiao / Online:Loc.
app.MapGet("/ipinfo/{ip}", (string ip) => Results.Json(new
{
    ip,
    city = app.Configuration["Online:Cidade"] ?? "São Paulo",
    region = app.Configuration["Online:Regiao"] ?? "São Paulo",
    country = "BR",
    loc = app.Configuration["Online:Loc"] ?? "-23.5475,-46.6361",
}));
// Date and time split into text fields; the key names the zone (UTC, else Brazil).
app.MapGet("/hora/{**resto}", (string? user_content_key) =>
{
    DateTimeOffset agora = (user_content_key ?? "").Contains("UTC", StringComparison.OrdinalIgnoreCase)
        ? DateTimeOffset.UtcNow
        : DateTimeOffset.UtcNow.ToOffset(TimeZoneInfo.TryFindSystemTimeZoneById("America/Sao_Paulo", out var fuso)
            ? fuso.GetUtcOffset(DateTimeOffset.UtcNow) : TimeSpan.FromHours(-3)); // no tzdata: Brasília, UTC-3
    return Results.Json(new
    {
        day = agora.Day.ToString(),
        month = agora.Month.ToString(),
        year = agora.Year.ToString(),
        hours = agora.Hour.ToString(),
        minutes = agora.Minute.ToString(),
        seconds = agora.Second.ToString(),
        fulldate = agora.ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture),
    });
});
#endregion

#region Busca por negócio
// Businesses of the data file whose type and city contain the given texts (ignoring case and accents).
app.MapGet("/api/Negocio", (string? tipo, string? cidade) =>
{
    var negocios = JsonSerializer.Deserialize<List<Negocio>>(File.ReadAllText(arquivoNegocios),
        new JsonSerializerOptions { PropertyNameCaseInsensitive = true }) ?? new List<Negocio>();
    bool Contem(string texto, string? parte) => string.IsNullOrWhiteSpace(parte) ||
        CultureInfo.InvariantCulture.CompareInfo.IndexOf(texto, parte.Trim(), CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) >= 0;
    return negocios.Where(n => Contem(n.Tipo, tipo) && Contem(n.Cidade, cidade)).ToArray();
});
#endregion

app.Run();

record MensagemSolicitada(string? NumeroTelefone, string? Texto, string? FileBase64);

record Negocio(string Nome, string Telefone, string Tipo, string Cidade);

record Notificacao(DateTime Data, string? ClienteId, string? Loc, string? Cidade, string TargetClientId);

record Conexao(string ConnectionId, string? ClienteId, string? Loc, string? Cidade, DateTime Data);

class Registros
{
    public ConcurrentQueue<JsonObject> Historicos { get; } = new();
    public List<MensagemSolicitada> Mensagens { get; } = new();
    public ConcurrentQueue<Notificacao> Notificacoes { get; } = new();
    public ConcurrentDictionary<string, Conexao> Conexoes { get; } = new();
}

/// <summary>
/// The push hub: each client says who it is in the headers Client-ID, Client-loc and Client-city
/// (escaped). A notification is recorded and passed on as ReceiveMessage to the clients of the target id.
/// </summary>
class NotificacaoHub(Registros registros) : Hub
{
    Conexao ConexaoAtual()
    {
        var cabecalhos = Context.GetHttpContext()?.Request.Headers;
        string? cidade = cabecalhos?["Client-city"].FirstOrDefault();
        return new Conexao(Context.ConnectionId, cabecalhos?["Client-ID"].FirstOrDefault(), cabecalhos?["Client-loc"].FirstOrDefault(),
            cidade == null ? null : Uri.UnescapeDataString(cidade), DateTime.Now);
    }

    public override async Task OnConnectedAsync()
    {
        var conexao = ConexaoAtual();
        registros.Conexoes[Context.ConnectionId] = conexao;
        if (!string.IsNullOrEmpty(conexao.ClienteId))
            await Groups.AddToGroupAsync(Context.ConnectionId, conexao.ClienteId);
        await base.OnConnectedAsync();
    }

    public override Task OnDisconnectedAsync(Exception? exception)
    {
        registros.Conexoes.TryRemove(Context.ConnectionId, out _);
        return base.OnDisconnectedAsync(exception);
    }

    public async Task SendNotificationMessageWhatApp(string targetClientId)
    {
        var conexao = registros.Conexoes.TryGetValue(Context.ConnectionId, out var c) ? c : ConexaoAtual();
        registros.Notificacoes.Enqueue(new Notificacao(DateTime.Now, conexao.ClienteId, conexao.Loc, conexao.Cidade, targetClientId));
        await Clients.Group(targetClientId).SendAsync("ReceiveMessage", "Mensagem enviada por " + conexao.ClienteId);
    }
}
