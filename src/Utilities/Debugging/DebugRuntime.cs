/*
 * Logs a message to the Unity console together with the calling type, method, source folder, file
 * name and line, found through a StackFrame. The Conditional attributes drop every call, argument
 * evaluation included, from builds that define neither DEVELOPMENT_BUILD nor UNITY_EDITOR. Log,
 * LogError and LogWarning only pick the severity and forward stackNumber to Print.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using PrimeFramework.Utilities;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace PrimeFramework.Utilities.Debugging
{
    public static class DebugRuntime
    {
        public enum DebugType
        {
            Log,
            Error,
            Warning
        }

        [Conditional("DEVELOPMENT_BUILD"), Conditional("UNITY_EDITOR")]
        public static void Log(String msg, int stackNumber = 1)
        {
            Print(msg, DebugType.Log, stackNumber);
        }

        [Conditional("DEVELOPMENT_BUILD"), Conditional("UNITY_EDITOR")]
        public static void LogError(String msg, int stackNumber = 1)
        {
            Print(msg, DebugType.Error, stackNumber);
        }

        [Conditional("DEVELOPMENT_BUILD"), Conditional("UNITY_EDITOR")]
        public static void LogWarning(String msg, int stackNumber = 1)
        {
            Print(msg, DebugType.Warning, stackNumber);
        }
        
        /// <summary>
        /// stackNumber counts frames upward from the Log, LogError or LogWarning that called Print:
        /// 1 is the method that called it.
        /// </summary>
        [Conditional("DEVELOPMENT_BUILD"), Conditional("UNITY_EDITOR")]
        static void Print(String msg, DebugType type, int stackNumber = 1)
        {
            var strBuilder = new StringBuilder();
            strBuilder.AppendLine(msg);

            // Frame 0 is Print and frame 1 the public wrapper, so the default stackNumber 1 reads
            // frame 2, the code that called Log; passing 2 reports that code's caller.
            var stackFrame = new StackFrame(stackNumber + 1, true);
            strBuilder.AppendLine($"Caller : {stackFrame.GetMethod().ReflectedType}/{CallerMember(stackFrame.GetMethod().Name)}");

            // File name and line come from debug symbols; without them the name is null, turned
            // here into empty so the Path line is skipped, and the line number reads 0.
            var fileName = stackFrame.GetFileName()??string.Empty;
            strBuilder.AppendLine(string.Empty);
            if (fileName != string.Empty)
            {
                strBuilder.AppendLine($"Path : {Directory.GetParent(fileName)}");
            }
            strBuilder.AppendLine(string.Empty);
            strBuilder.AppendLine($"FileName : {Path.GetFileName(stackFrame.GetFileName())}");
            strBuilder.AppendLine(string.Empty);
            strBuilder.AppendLine($"FileLine : {stackFrame.GetFileLineNumber()}");

            switch (type)
            {
                case DebugType.Log:
                    Debug.Log(strBuilder.ToString());
                    break;
                case DebugType.Error:
                    Debug.LogError(strBuilder.ToString());
                    break;
                case DebugType.Warning:
                    Debug.LogWarning(strBuilder.ToString());
                    break;
                default:
                    // Only reachable for a value cast into DebugType outside its three members.
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        private static string CallerMember(string callerMemberLine)
        {
            // Maps the runtime names of instance constructors, static constructors and finalizers
            // to readable words; any other method name passes through unchanged.
            switch (callerMemberLine)
            {
                case ".ctor":
                    return "Constructor";
                case ".cctor":
                    return "StaticConstructor";
                case "Finalize":
                    return "Destructor";
                default:
                    return callerMemberLine;
            }
        }
    }
}
