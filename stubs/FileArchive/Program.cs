// Stand-in for the file-archive web API: the POST calls of webdata.cs under /api/fileactions/,
// done on the files of one folder, and the folder's files served for download under /files/.
// Each call carries "user:password:path" as its Basic credential; a Windows path "D:\arch\a.txt"
// is the file D/arch/a.txt under the folder.
using System;
using System.IO;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace FileArchiveStandIn
{
    static class Program
    {
        static string root;
        static string user;
        static string password;

        static int Main(string[] args)
        {
            int port = 8089;
            root = "/tmp/beldefen-filearchive";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--root": root = args[i + 1]; break;
                    case "--user": user = args[i + 1]; break;
                    case "--password": password = args[i + 1]; break;
                    default: Console.Error.WriteLine("usage: FileArchive --port N --root DIR --user U --password P"); return 2;
                }
            }
            root = Path.GetFullPath(root);
            Directory.CreateDirectory(root);

            WebApplication app = WebApplication.Create();
            app.Urls.Add("http://127.0.0.1:" + port);
            app.MapPost("/api/fileactions/uploadtozfighistoryfolder", (HttpRequest request) => Answer(request, Upload));
            app.MapPost("/api/fileactions/deletefilesfromzfighistoryfolder", (HttpRequest request) => Answer(request, Delete));
            app.MapPost("/api/fileactions/renamefilesinzfighistoryfolder", (HttpRequest request) => Answer(request, Rename));
            app.MapPost("/api/fileactions/filesmetadatafromzfighistoryfolder", (HttpRequest request) => Answer(request, Exists));
            app.MapPost("/api/fileactions/createdirectoryinzfighistoryfolder", (HttpRequest request) => Answer(request, CreateDirectory));
            // Downloads: the archive's files as they are, for webdata.downloadFromWeb (no credential).
            app.MapGet("/files/{**path}", (string path) => Download(path));
            Console.WriteLine("File-archive stand-in listening on 127.0.0.1:" + port + " (folder " + root + ")");
            app.Run();
            return 0;
        }

        /// <summary>Checks the credential's user and password and hands the path that follows them to work.</summary>
        static IResult Answer(HttpRequest request, Func<HttpRequest, string, IResult> work)
        {
            string header = request.Headers.Authorization.ToString();
            string credential = header.StartsWith("Basic ") ? Encoding.ASCII.GetString(Convert.FromBase64String(header.Substring(6))) : string.Empty;
            string[] parts = credential.Split(':', 3);
            if (parts.Length < 3 || parts[0] != user || parts[1] != password)
            {
                return Results.Text("invalid user name or password", statusCode: 401);
            }
            try
            {
                return work(request, parts[2]);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
            {
                return Result(false, ex.Message);
            }
        }

        static IResult Result(bool succeeded, string msg)
        {
            return Results.Json(new { is_succeeded = succeeded, msg = msg });
        }

        /// <summary>The file or folder under the archive's folder that a Windows path names.</summary>
        static string Local(string path)
        {
            string local = Path.GetFullPath(Path.Combine(root, path.Replace(":", string.Empty).Replace('\\', '/').TrimStart('/')));
            if (local != root && !local.StartsWith(root + "/"))
            {
                throw new ArgumentException("path outside the archive: " + path);
            }
            return local;
        }

        static IResult Upload(HttpRequest request, string folder)
        {
            IFormFile file = request.Form.Files["myFileName"];
            if (file == null)
            {
                return Result(false, "no file sent");
            }
            string directory = Local(folder);
            if (!Directory.Exists(directory))
            {
                return Result(false, "directory not found: " + folder);
            }
            using (FileStream target = File.Create(Path.Combine(directory, Path.GetFileName(file.FileName))))
            {
                file.CopyTo(target);
            }
            return Result(true, "uploaded");
        }

        static IResult Delete(HttpRequest request, string path)
        {
            string file = Local(path);
            if (!File.Exists(file))
            {
                return Result(false, "file not found: " + path);
            }
            File.Delete(file);
            return Result(true, "deleted");
        }

        /// <summary>"D:\arch\old.txt:new.txt": the file keeps its folder and takes the new name.</summary>
        static IResult Rename(HttpRequest request, string paths)
        {
            int split = paths.LastIndexOf(':');
            string file = Local(paths.Substring(0, split));
            if (!File.Exists(file))
            {
                return Result(false, "file not found: " + paths.Substring(0, split));
            }
            File.Move(file, Path.Combine(Path.GetDirectoryName(file), Path.GetFileName(paths.Substring(split + 1))));
            return Result(true, "renamed");
        }

        static IResult Exists(HttpRequest request, string path)
        {
            bool exists = File.Exists(Local(path));
            return Results.Json(new { is_succeeded = true, is_exists = exists, msg = exists ? "file exists" : "file not found" });
        }

        static IResult Download(string path)
        {
            string file;
            try
            {
                file = Local(path);
            }
            catch (ArgumentException)
            {
                return Results.NotFound();
            }
            return File.Exists(file) ? Results.File(file, "application/octet-stream") : Results.NotFound();
        }

        static IResult CreateDirectory(HttpRequest request, string path)
        {
            Directory.CreateDirectory(Local(path));
            return Result(true, "directory created");
        }
    }
}
