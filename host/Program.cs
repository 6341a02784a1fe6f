/*
 * Reads one console command per line and passes its words to Run. load calls EngineLoop.Clear and
 * then builds a scene through Scenes.Load. run steps EngineLoop in fixed 1/60 s frames. slide,
 * toggle and click drive UI components found by object name, and show prints an object's visible
 * components and its scripts' public fields and properties through reflection. Any exception from
 * a command is caught and printed, so a bad command or a missing word does not end the session.
 * Only quit or end of input stops the loop.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Plays the engine's part: reads a command a line, builds scenes, runs frames and lets a person
    /// use the controls of the scene's objects. The scripts do all the work.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// One frame lasts 1/60 s, and run turns seconds into a whole number of frames of this
        /// length.
        /// </summary>
        private const float FrameLength = 1f / 60f;

        public static void Main()
        {
            // With the invariant culture, float.Parse accepts "0.5" and printed numbers use a dot
            // on any machine.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Console.WriteLine("Commands: load menu|settings|simulation, run SECONDS, slide NAME VALUE, " +
                              "toggle NAME on|off, click NAME, show NAME, quit");
            while (true)
            {
                Console.Write("> ");
                var line = Console.ReadLine();
                // ReadLine gives null at end of input, which ends the session as quit does.
                if (line == null) break;
                // Repeated spaces yield no empty words, so a blank line gives zero words and is
                // skipped.
                var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                if (words[0] == "quit") break;
                try
                {
                    Run(words);
                }
                catch (Exception e)
                {
                    // Property getters read through reflection in ShowScript wrap their exception,
                    // so the inner message is the one worth printing.
                    Console.WriteLine("error: " + (e.InnerException ?? e).Message);
                }
            }
        }

        private static void Run(string[] words)
        {
            switch (words[0])
            {
                case "load":
                    EngineLoop.Clear();
                    Scenes.Load(words[1]);
                    Console.WriteLine("loaded " + words[1]);
                    break;
                case "run":
                    // For example, "run 2.5" gives 2.5 × 60 = 150 frames and "run 0.01" rounds 0.6
                    // up to 1. A negative time gives a negative count, so the loop runs zero
                    // times.
                    var frames = (int)Math.Round(float.Parse(words[1]) / FrameLength);
                    for (var i = 0; i < frames; i++) EngineLoop.Step(FrameLength);
                    Console.WriteLine($"ran {frames} frames, time {Time.time:F2} s");
                    break;
                case "slide":
                    // Setting the slider's value, rather than a field of a script, lets the
                    // listeners that Scenes hooked to the slider react.
                    Find(words[1]).GetComponent<Slider>().value = float.Parse(words[2]);
                    Show(Find(words[1]));
                    break;
                case "toggle":
                    // Any word other than "on", including a typo, turns the toggle off.
                    Find(words[1]).GetComponent<Toggle>().isOn = words[2] == "on";
                    Show(Find(words[1]));
                    break;
                case "click":
                    // The button's onClick event is raised directly, without any pointer input.
                    Find(words[1]).GetComponent<Button>().onClick.Invoke();
                    Console.WriteLine("clicked " + words[1]);
                    break;
                case "show":
                    Show(Find(words[1]));
                    break;
                default:
                    Console.WriteLine("unknown command: " + words[0]);
                    break;
            }
        }

        private static GameObject Find(string name)
        {
            // GameObject.Find returns null when no object matches, and this turns that into a
            // message naming the object.
            return GameObject.Find(name) ?? throw new ArgumentException("no object named " + name);
        }

        /// <summary>
        /// What the screen shows of the object, and the public fields of its scripts.
        /// </summary>
        private static void Show(GameObject obj)
        {
            Console.WriteLine($"{obj.name} ({(obj.activeSelf ? "active" : "inactive")})");
            foreach (var component in obj.GetComponents<Component>())
            {
                switch (component)
                {
                    case Text text: Console.WriteLine("  text: " + text.text.Replace("\n", "\n        ")); break;
                    case Slider slider: Console.WriteLine($"  slider: {slider.value} [{slider.minValue}, {slider.maxValue}]"); break;
                    case Toggle toggle: Console.WriteLine("  toggle: " + (toggle.isOn ? "on" : "off")); break;
                    case Image image: Console.WriteLine("  color: " + image.color); break;
                    case SpriteRenderer sprite: Console.WriteLine("  sprite: " + (sprite.enabled ? "shown" : "hidden")); break;
                    // Behaviours in the global namespace have a null Namespace, so the test is not
                    // true and they are listed as scripts too.
                    case MonoBehaviour script when script.GetType().Namespace?.StartsWith("UnityEngine") != true:
                        ShowScript(script);
                        break;
                }
            }
        }

        private static void ShowScript(MonoBehaviour script)
        {
            Console.WriteLine("  " + script.GetType().Name + ":");
            // DeclaredOnly leaves out members inherited from base classes and shows only those of
            // the script's own class.
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            // Indexed properties are skipped because GetValue with no index arguments would throw
            // for them.
            var members = script.GetType().GetFields(flags).Select(f => (f.Name, Value: f.GetValue(script)))
                .Concat(script.GetType().GetProperties(flags).Where(p => p.GetIndexParameters().Length == 0)
                    .Select(p => (p.Name, Value: p.GetValue(script))));
            foreach (var (name, value) in members)
                Console.WriteLine($"    {name} = {Describe(value)}");
        }

        private static string Describe(object value)
        {
            switch (value)
            {
                case null: return "null";
                // A destroyed UnityEngine.Object converts to false, so a destroyed reference
                // prints null rather than its stale name.
                case UnityEngine.Object obj: return obj ? obj.name : "null";
                // Arrays show only their length, for example [28].
                case Array array: return $"[{array.Length}]";
                default: return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
    }
}
