// Replacement for the maker's FunctionsManager: the registered functions and the menu built from them.
using System;
using System.Collections.Generic;
using FunctionsManager.Functions;

namespace FunctionsManager.Functions
{
    public class VisualFunction
    {
        private readonly Func<object> createWorkspace;

        public VisualFunction(Func<object> createWorkspace)
        {
            this.createWorkspace = createWorkspace;
        }

        public VisualFunction(string systemName, string name, Uri pathToPic, Type workspaceType, Func<object> createWorkspace)
            : this(createWorkspace)
        {
            SystemName = systemName;
            Name = name;
            PathToSmallPic = PathToLargePic = pathToPic;
            WorkspaceType = workspaceType;
        }

        public string SystemName { get; set; }
        public string Name { get; set; }
        public Uri PathToSmallPic { get; set; }
        public Uri PathToLargePic { get; set; }
        public Type WorkspaceType { get; set; }

        public object CreateWorkspace()
        {
            return createWorkspace();
        }
    }

    public static class FunctionManager
    {
        private static readonly Dictionary<string, VisualFunction> functions = new Dictionary<string, VisualFunction>();

        public static void Register(VisualFunction function)
        {
            functions[function.SystemName] = function;
        }

        public static VisualFunction GetFunction(string systemName)
        {
            return functions[systemName];
        }
    }
}

namespace FunctionsManager.Menu
{
    public class UserMenu
    {
        public List<UserMenuGroup> Groups { get; } = new List<UserMenuGroup>();
    }

    public class UserMenuGroup
    {
        public string DisplayName { get; set; }
        public List<UserMenuSubGroup> SubGroups { get; } = new List<UserMenuSubGroup>();
    }

    public class UserMenuSubGroup
    {
        public string DisplayName { get; set; }
        public List<UserMenuItem> Items { get; } = new List<UserMenuItem>();
    }

    public class UserMenuItem
    {
        public VisualFunction MenuFunction { get; set; }
    }
}
