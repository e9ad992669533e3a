// Stands in for the phone: starts the servers' stand-in and the app (Phone), prints the screen, then reads commands from
// stdin, one a line, and after each prints the new screen (when it changed) and the new intents, dialogs, notifications,
// speech, server posts and crashes. EOF quits. Rows and notifications count from 0. An argument names the data folder
// (kept with the server port, so a second run is a later start); without one the app gets a temp folder, deleted at the end.
//   screen                          print the screen
//   tap <id name, text or image>    tap a view (exact id name, text or image name first, else text containing it)
//   row <n>                         tap row n of the first list on the screen
//   toggle <id name or text>        toggle a switch (or the switch in the row with that text)
//   press <button>                  press a button of the showing dialog
//   back                            the back key
//   link <url>                      follow a link in the web view on the screen (e.g. its mailto: link)
//   marker <title>                  tap the map marker with that title
//   push <title> | <body> [| key=value ...]   deliver a push message (data title, body and the pairs, e.g.
//                                   imageUrl={server}/images/news-1.png; {server} is the server's root)
//   token                           refresh the push token
//   open <n>                        open notification n
//   airplane on|off                 airplane mode (the server refuses requests while on)
//   wait                            wait for background work
//   posts                           what the server received
//   help                            this list
//   quit                            quit
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;

namespace Device
{
    static class Program
    {
        static readonly HashSet<object> seen = new HashSet<object>(ReferenceEqualityComparer.Instance);
        static int spoken;

        static int Main(string[] args)
        {
            TextReader input = Console.In;
            var phone = Phone.Start(args.FirstOrDefault());
            try
            {
                Run(phone, input);
            }
            finally
            {
                phone.Dispose();
                if (args.Length == 0)
                    try { Directory.Delete(phone.DataDir, true); } catch (IOException) { }
            }
            return 0;
        }

        static void Run(Phone phone, TextReader input)
        {
            Console.WriteLine("server " + phone.Server.Root + ", data " + phone.DataDir);
            string screen = phone.Screen();
            Console.Write(screen);
            PrintNew(phone);
            for (string line; (line = input.ReadLine()) != null;)
            {
                line = line.Trim();
                if (line.Length == 0)
                    continue;
                Console.WriteLine("> " + line);
                int space = line.IndexOf(' ');
                string command = space < 0 ? line : line.Substring(0, space);
                string argument = space < 0 ? "" : line.Substring(space + 1).Trim();
                try
                {
                    switch (command)
                    {
                        case "screen": screen = null; break;
                        case "tap": phone.Tap(argument); break;
                        case "row": phone.TapRow(int.Parse(argument)); break;
                        case "toggle": phone.Toggle(argument); break;
                        case "press": phone.Press(argument); break;
                        case "back": phone.Back(); break;
                        case "link": phone.FollowLink(argument); break;
                        case "marker": phone.TapMarker(argument); break;
                        case "push": phone.Push(Message(argument, phone.Server.Root)); break;
                        case "token": phone.RefreshToken(); break;
                        case "open": phone.OpenNotification(int.Parse(argument)); break;
                        case "airplane": phone.Airplane(argument == "on"); break;
                        case "wait": phone.Wait(); break;
                        case "posts":
                            foreach (var post in phone.Server.Posts)
                                Console.WriteLine("post " + post.Path + " " + post.Body);
                            continue;
                        case "help": Help(); continue;
                        case "quit": return;
                        default: Console.WriteLine("! unknown command (help lists them)"); continue;
                    }
                }
                catch (Exception e) when (!(e is OutOfMemoryException))
                {
                    Console.WriteLine("! " + e.Message);
                }
                string now = phone.Screen();
                Console.Write(now == screen ? "(screen unchanged)\n" : now);
                screen = now;
                PrintNew(phone);
            }
        }

        static Dictionary<string, string> Message(string argument, string root)
        {
            var parts = argument.Split('|').Select(p => p.Trim().Replace("{server}", root)).ToArray();
            var data = new Dictionary<string, string> { ["title"] = parts[0] };
            if (parts.Length > 1)
                data["body"] = parts[1];
            foreach (string pair in parts.Skip(2))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                    data[pair.Substring(0, eq).Trim()] = pair.Substring(eq + 1).Trim();
            }
            return data;
        }

        static void PrintNew(Phone phone)
        {
            foreach (var intent in New(AndroidHost.Intents))
                Console.WriteLine("intent " + Describe(intent));
            // A showing dialog is on the screen; this lists the ones that came and went.
            foreach (var dialog in New(AndroidHost.Dialogs).Where(d => !d.IsShowing))
                Console.WriteLine("dialog \"" + dialog.Title + "\": " + dialog.Message + " [" + string.Join("] [", dialog.Buttons) + "]");
            lock (AndroidHost.Notifications)
                for (int i = 0; i < AndroidHost.Notifications.Count; i++)
                {
                    var n = AndroidHost.Notifications[i];
                    if (seen.Add(n))
                        Console.WriteLine("notification " + i + ": \"" + n.ContentTitle + "\" \"" + n.ContentText + "\" icon " + Phone.ImageName(n.SmallIcon)
                            + (n.LargeIcon == null ? "" : " large " + n.LargeIcon.Width + "x" + n.LargeIcon.Height) + " colour #" + n.Color.ToString("X8"));
                }
            lock (AndroidHost.Speech)
                for (; spoken < AndroidHost.Speech.Count; spoken++)
                    Console.WriteLine("speech \"" + AndroidHost.Speech[spoken].Text + "\"");
            foreach (var post in phone.Server.Posts.Where(seen.Add))
                Console.WriteLine("post " + post.Path + " " + post.Body);
            foreach (var crash in New(AndroidHost.Crashes))
                Console.WriteLine("crash " + crash.GetType().Name + ": " + crash.Message + "\n" + crash.StackTrace);
        }

        static List<T> New<T>(List<T> list)
        {
            lock (list)
                return list.Where(item => seen.Add(item)).ToList();
        }

        static string Describe(Intent intent)
        {
            string text = intent.ActivityType?.Name ?? intent.Action;
            if (intent.Data != null)
                text += " " + intent.Data;
            if (intent.Type != null)
                text += " type " + intent.Type;
            foreach (var extra in intent.Extras)
                text += " " + extra.Key + "=" + (extra.Value is Intent inner ? "(" + Describe(inner) + ")"
                    : extra.Value is string[] values ? string.Join(",", values) : extra.Value);
            return text;
        }

        static void Help()
        {
            Console.WriteLine("screen | tap <id name or text> | row <n> | toggle <id name or text> | press <button> | back | link <url> | marker <title>\n"
                + "push <title> | <body> [| key=value ...]  ({server} = server root) | token | open <n> | airplane on|off\n"
                + "wait | posts | help | quit");
        }
    }
}
