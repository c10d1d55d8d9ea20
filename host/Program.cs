// The start: plays the Unity player's part for the two scenes. It builds each scene from the
// project's classes, fills their inspector fields, calls Start and then Update once a frame, and
// turns each typed line into a button click or a look at the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace KankuSim
{
    /// <summary>One loaded scene: its scripts, in the order they start, and its camera.</summary>
    public class Scene
    {
        /// <summary>
        /// Scripts per scene, in the order Start and Update reach them; the camera's 画面サイズ固定 is
        /// appended after these, so it always runs last. An unknown name makes the constructor
        /// throw.
        /// </summary>
        private static readonly Dictionary<string, Type[]> ScriptsByScene = new Dictionary<string, Type[]>
        {
            ["タイトル"] = new[] { typeof(タイトル画面), typeof(言語設定タイトル), typeof(データ管理用) },
            ["管腔シミュレーション"] = new[] { typeof(GameManager), typeof(計算処理用), typeof(データ管理用), typeof(グラフ作成用), typeof(言語設定本体) },
        };

        // Field types that the scene's inspector fills with an object of their own.
        private static readonly Type[] ObjectTypes = { typeof(TextMeshProUGUI), typeof(GameObject), typeof(Image), typeof(RawImage), typeof(TMP_InputField), typeof(Sprite) };

        /// <summary>
        /// SceneObject's cache, keyed by field name and type: fields of one name and type in
        /// different scripts share one object, while a GameObject field and an Image field of the
        /// same name are two keys and so two objects.
        /// </summary>
        private readonly Dictionary<(string, Type), object> objects = new Dictionary<(string, Type), object>();

        public readonly string Name;
        public readonly List<MonoBehaviour> Scripts = new List<MonoBehaviour>();
        public readonly Camera Camera;

        /// <summary>
        /// Scripts and camera are all created before any field is filled, so a field can point to
        /// any script of the scene whatever its place in the list.
        /// </summary>
        public Scene(string name)
        {
            if (!ScriptsByScene.TryGetValue(name, out Type[] types)) throw new ArgumentException("no scene " + name);
            Name = name;
            foreach (Type type in types)
                Scripts.Add((MonoBehaviour)new GameObject(type.Name).AddComponent(type));
            GameObject cameraObject = new GameObject("Main Camera");
            Camera = cameraObject.AddComponent<Camera>();
            Scripts.Add(cameraObject.AddComponent<画面サイズ固定>());

            foreach (MonoBehaviour script in Scripts)
                foreach (FieldInfo field in Fields(script))
                {
                    // A field whose type is exactly a script type of the scene gets that script,
                    // even if already set; subclasses do not match. Only otherwise are null UI
                    // fields, strings and lists filled, so values from a script's own initialisers
                    // stay.
                    MonoBehaviour other = Scripts.FirstOrDefault(s => s.GetType() == field.FieldType);
                    if (other != null) field.SetValue(script, other);
                    else if (ObjectTypes.Contains(field.FieldType) && field.GetValue(script) == null)
                        field.SetValue(script, SceneObject(field.Name, field.FieldType));
                    // As Unity's serializer does, a list field starts empty and a string field "", never null.
                    else if (field.FieldType == typeof(string) && field.GetValue(script) == null) field.SetValue(script, "");
                    else if (field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(List<>) && field.GetValue(script) == null)
                        field.SetValue(script, Activator.CreateInstance(field.FieldType));
                }
        }

        public T Get<T>() where T : MonoBehaviour => Scripts.OfType<T>().FirstOrDefault();

        public MonoBehaviour Find(string typeName) => Scripts.FirstOrDefault(s => s.GetType().Name == typeName);

        /// <summary>
        /// Public instance fields of the script's own class only: base-class fields and non-public
        /// fields are neither filled by the constructor nor printed by Show.
        /// </summary>
        public static IEnumerable<FieldInfo> Fields(MonoBehaviour script) =>
            script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);

        /// <summary>Calls Start, or Update, on every script that has it.</summary>
        public void Send(string message)
        {
            // Found by name with no parameters, public or private; a script without it is skipped.
            // An exception thrown inside comes out as a TargetInvocationException and stops the
            // loop, so scripts later in the list miss that call.
            foreach (MonoBehaviour script in Scripts)
                script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes)
                    ?.Invoke(script, null);
        }

        // One object per field name and type: every GameObject is a coloured image that can show a
        // sprite, every other component sits on a GameObject of its own, and a sprite is blank art.
        private object SceneObject(string name, Type type)
        {
            if (objects.TryGetValue((name, type), out object found)) return found;
            object created;
            if (type == typeof(Sprite)) created = new Sprite { name = name };
            else
            {
                // Every GameObject gets an Image and a SpriteRenderer, which Show reads without
                // checks; an Image field reuses that Image instead of adding a second, while the
                // other types are added beside them.
                GameObject gameObject = new GameObject(name);
                gameObject.AddComponent<Image>();
                gameObject.AddComponent<SpriteRenderer>();
                created = type == typeof(GameObject) ? gameObject : type == typeof(Image) ? gameObject.GetComponent<Image>() : gameObject.AddComponent(type);
            }
            return objects[(name, type)] = created;
        }
    }

    public class Host
    {
        private readonly TextWriter output;

        public Scene Scene { get; private set; }
        public bool Ended { get; private set; }

        /// <summary>
        /// Resets the statics of Screen, Application and SceneManager, so a second Host in the same
        /// process, as the tests make, starts at the title with nothing pending.
        /// </summary>
        public Host(TextWriter output, int width = 1920, int height = 1080)
        {
            this.output = output;
            // Scripts parse and print numbers with the current culture; invariant culture keeps
            // the dot as decimal separator, so "1.2" means one point two on every machine.
            CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads"));
            Screen.width = width;
            Screen.height = height;
            Application.quitRequested = false;
            SceneManager.requestedScene = null;
            Load("タイトル");
        }

        /// <summary>
        /// Reads -screen-width N and -screen-height N pairs; a flag in last place has no value and
        /// is ignored, and a value that is not an integer throws before the host starts.
        /// </summary>
        public static int Main(string[] args)
        {
            int width = 1920, height = 1080;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "-screen-width") width = int.Parse(args[i + 1]);
                if (args[i] == "-screen-height") height = int.Parse(args[i + 1]);
            }
            Console.OutputEncoding = Encoding.UTF8;
            Host host = new Host(Console.Out, width, height);
            string line;
            while (!host.Ended && (line = Console.ReadLine()) != null) host.Run(line);
            // Runs on end of input too; after a quit End returns at once, so the settings are
            // saved only once.
            host.End();
            return 0;
        }

        /// <summary>
        /// The old scene is dropped, not stopped; Start reaches every script before the first
        /// Update.
        /// </summary>
        private void Load(string sceneName)
        {
            Scene = new Scene(sceneName);
            Scene.Send("Start");
            Scene.Send("Update");
        }

        /// <summary>Saves the settings and ends the program.</summary>
        public void End()
        {
            if (Ended) return;
            PlayerPrefs.Save();
            Ended = true;
        }

        /// <summary>Runs one typed line, then one frame.</summary>
        public void Run(string line)
        {
            line = line.Trim();
            if (line == "" || line.StartsWith("#")) return;
            // Only the command word is split off: "type GameManager.タイトル入力ボックス 肺" gives "type" and
            // the rest, whose text may itself hold spaces.
            string[] parts = line.Split(' ', 2);
            string rest = parts.Length > 1 ? parts[1].Trim() : "";
            try
            {
                switch (parts[0])
                {
                    // Returns before the frame below, so no Update follows a quit.
                    case "quit": End(); return;
                    case "show": Show(rest); break;
                    case "resize":
                        string[] size = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                        Screen.width = int.Parse(size[0]);
                        Screen.height = int.Parse(size[1]);
                        break;
                    case "type":
                        string[] typed = rest.Split(' ', 2);
                        ((TMP_InputField)Field(typed[0])).text = typed.Length > 1 ? typed[1] : "";
                        break;
                    case "png":
                        string[] png = rest.Split(' ', 2);
                        Texture2D texture = ((RawImage)Field(png[0])).texture;
                        if (texture == null) throw new InvalidOperationException(png[0] + " shows no picture");
                        // A missing path throws IndexOutOfRangeException, which is printed in one
                        // line like any mistyped command.
                        WritePng(texture, png[1]);
                        output.WriteLine("wrote " + png[1]);
                        break;
                    default: Click(parts[0], rest); break;
                }
            }
            catch (Exception e)
            {
                // A script's exception is printed whole, as Unity logs it; a mistyped line in one line.
                Console.Error.WriteLine(e is TargetInvocationException && e.InnerException != null ? e.InnerException.ToString() : e.Message);
            }
            // The frame runs even after a failed command; being outside the try, an exception from
            // a script's Update is not printed here and leaves Run.
            Scene.Send("Update");
            // Checked only after that Update, so a scene asked for during a click loads once the
            // old scene has had its last frame; a quit wins over a pending scene.
            if (Application.quitRequested) End();
            else if (SceneManager.requestedScene != null)
            {
                string next = SceneManager.requestedScene;
                SceneManager.requestedScene = null;
                Load(next);
            }
        }

        private void Click(string target, string argument)
        {
            // Splits at the first dot; with no dot no method can match, and the lookup below
            // throws.
            string[] names = target.Split('.', 2);
            MonoBehaviour script = Scene.Find(names[0]) ?? throw new ArgumentException("no script " + names[0] + " in " + Scene.Name);
            // The first public method of that name with at most one parameter; among overloads,
            // reflection's order decides which.
            MethodInfo method = script.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => names.Length > 1 && m.Name == names[1] && m.GetParameters().Length <= 1)
                ?? throw new ArgumentException("no method " + target);
            // An int parameter gets the argument parsed, e.g. "データロード 0" passes 0, and a bad
            // number throws FormatException; any other parameter gets the raw string, and a method
            // without parameters ignores it.
            object[] arguments = method.GetParameters()
                .Select(p => p.ParameterType == typeof(int) ? (object)int.Parse(argument) : argument).ToArray();
            method.Invoke(script, arguments);
        }

        private object Field(string scriptAndField)
        {
            // Returns the object the script itself holds, so setting its text changes what the
            // script reads next.
            string[] names = scriptAndField.Split('.', 2);
            MonoBehaviour script = Scene.Find(names[0]) ?? throw new ArgumentException("no script " + names[0]);
            FieldInfo field = script.GetType().GetField(names.Length > 1 ? names[1] : "") ?? throw new ArgumentException("no field " + scriptAndField);
            return field.GetValue(script);
        }

        /// <summary>Prints the screen: labels with text, hidden objects, coloured buttons, pictures.</summary>
        private void Show(string scriptName)
        {
            Rect rect = Scene.Camera.rect;
            output.WriteLine($"scene {Scene.Name}  window {Screen.width}x{Screen.height}  camera x={rect.x:0.###} y={rect.y:0.###} w={rect.width:0.###} h={rect.height:0.###}");
            foreach (MonoBehaviour script in Scene.Scripts.Where(s => scriptName == "" || s.GetType().Name == scriptName))
            {
                output.WriteLine("[" + script.GetType().Name + "]");
                foreach (FieldInfo field in Scene.Fields(script))
                {
                    object value = field.GetValue(script);
                    // Empty labels are skipped; newlines print as backslash-n so each field stays
                    // on one output line.
                    if (value is TextMeshProUGUI label && !string.IsNullOrEmpty(label.text))
                        output.WriteLine($"  {field.Name}: {label.text.Replace("\n", "\\n")}");
                    else if (value is GameObject gameObject)
                    {
                        if (!gameObject.activeSelf) output.WriteLine($"  {field.Name}: hidden");
                        Color colour = gameObject.GetComponent<Image>().color;
                        // Channels print as rounded bytes, e.g. colour (1, 0.2, 0.2) prints
                        // 255,51,51; white, the default, is not printed.
                        Color32 bytes = colour;
                        if (colour != Color.white) output.WriteLine($"  {field.Name}: colour {bytes.r},{bytes.g},{bytes.b}");
                        Sprite sprite = gameObject.GetComponent<SpriteRenderer>().sprite;
                        if (sprite != null) output.WriteLine($"  {field.Name}: picture {sprite.name}");
                    }
                    else if (value is RawImage image && image.texture != null)
                        output.WriteLine($"  {field.Name}: picture {image.texture.width}x{image.texture.height}");
                }
            }
        }

        /// <summary>
        /// Encodes the texture as an 8-bit RGB PNG with alpha dropped: signature, IHDR header, one
        /// zlib-compressed IDAT chunk, then IEND.
        /// </summary>
        private static void WritePng(Texture2D texture, string path)
        {
            MemoryStream pixels = new MemoryStream();
            // leaveOpen keeps the MemoryStream readable after the zlib stream is disposed, and
            // that disposal is what flushes the last compressed bytes before ToArray below.
            using (ZLibStream zlib = new ZLibStream(pixels, CompressionLevel.Optimal, true))
                for (int y = texture.height - 1; y >= 0; y--)
                {
                    // PNG rows run top to bottom while texture y counts from the bottom, hence the
                    // loop from height-1 down. Each row is filter byte 0, meaning no filter, then
                    // three bytes per pixel: a 1024x512 graph is 512 rows of 3073 bytes before
                    // compression.
                    zlib.WriteByte(0);
                    for (int x = 0; x < texture.width; x++)
                    {
                        Color32 c = texture.GetPixel(x, y);
                        zlib.Write(new[] { c.r, c.g, c.b });
                    }
                }
            byte[] header = new byte[13];
            WriteBigEndian(header, 0, (uint)texture.width);
            WriteBigEndian(header, 4, (uint)texture.height);
            // Bit depth 8 and colour type 2, truecolour; the compression, filter and interlace
            // bytes stay 0.
            header[8] = 8;
            header[9] = 2;
            using FileStream file = File.Create(path);
            file.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            WriteChunk(file, "IHDR", header);
            WriteChunk(file, "IDAT", pixels.ToArray());
            WriteChunk(file, "IEND", new byte[0]);
        }

        private static void WriteChunk(Stream stream, string type, byte[] data)
        {
            // A chunk is length (4 bytes), type (4), data, CRC (4); the length counts the data
            // only, so IEND is 12 bytes in all.
            byte[] chunk = new byte[data.Length + 12];
            WriteBigEndian(chunk, 0, (uint)data.Length);
            Encoding.ASCII.GetBytes(type).CopyTo(chunk, 4);
            data.CopyTo(chunk, 8);
            uint crc = 0xFFFFFFFF;
            // CRC-32 over type and data but not the length, computed bit by bit with the reflected
            // polynomial 0xEDB88320, starting from all ones and inverted at the end, as PNG
            // requires.
            for (int i = 4; i < chunk.Length - 4; i++)
            {
                crc ^= chunk[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            WriteBigEndian(chunk, chunk.Length - 4, ~crc);
            stream.Write(chunk);
        }

        private static void WriteBigEndian(byte[] bytes, int offset, uint value)
        {
            // Most significant byte first, e.g. 1024 = 0x400 writes 00 00 04 00.
            for (int i = 0; i < 4; i++) bytes[offset + i] = (byte)(value >> (24 - 8 * i));
        }
    }
}
