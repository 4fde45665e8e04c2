// Stand-in for the upload service behind uploadUrl: takes the multipart POST that the client
// sends (token, key, file), stores the file under its key in a folder, and answers UploadResult
// JSON. Usage: UploadServer PORT TOKEN FOLDER (defaults 8898, test-token, ./uploaded).
string port = args.Length > 0 ? args[0] : "8898";
string token = args.Length > 1 ? args[1] : "test-token";
string folder = Path.GetFullPath(args.Length > 2 ? args[2] : "uploaded");

var app = WebApplication.CreateBuilder().Build();

app.MapPost("/", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    var file = form.Files["file"];
    if (form["token"] != token)
    {
        return Reply(false, "401", "token 无效", null);
    }
    if (file == null || file.Length == 0)
    {
        return Reply(false, "400", "缺少上传文件", null);
    }
    string key = string.IsNullOrEmpty(form["key"]) ? file.FileName : form["key"].ToString();
    string path = Path.Combine(folder, key);
    Directory.CreateDirectory(Path.GetDirectoryName(path));
    using (var stream = File.Create(path))
    {
        await file.CopyToAsync(stream);
    }
    return Reply(true, "200", "上传成功", key);
});

Console.WriteLine($"upload stand-in: uploadUrl http://127.0.0.1:{port}/ token {token} folder {folder}");
app.Run($"http://127.0.0.1:{port}");

static IResult Reply(bool ok, string returnCode, string message, string body)
{
    return Results.Json(new { body, ok, status = new { returnCode, message } });
}
