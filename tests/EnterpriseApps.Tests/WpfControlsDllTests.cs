/*
 * Tests the block manager's view models without any WPF window. A small ICommandProvider records
 * each command that runs. The tests check when host commands run and how extern references sort.
 * They also check how DataViewModelDictionary keeps a map from Data to view model in step with the
 * ObservableCollection it is attached to.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using WpfControlsDll.Command;
using WpfControlsDll.Manager.Block.ViewModel;
using WpfControlsDll.util.Comparer;
using WpfControlsDll.ViewModel;
using Xunit;

namespace EnterpriseApps.Tests
{
    /// <summary>
    /// The block manager's view models, commands and comparer, without WPF (the collections, which
    /// build on WPF's collection view, and the panels do not load under Mono).
    /// </summary>
    public class WpfControlsDllTests
    {
        /// <summary>The host's side: hands out commands and records what was asked and run.</summary>
        class Provider : ICommandProvider
        {
            /// <summary>
            /// Each entry is DisplayName:identifier:parameter, and a null parameter concatenates as
            /// an empty string.
            /// </summary>
            public readonly List<string> Log = new List<string>();
            /// <summary>
            /// Every command's can-execute check reads this at call time, so changing it also
            /// affects commands handed out earlier.
            /// </summary>
            public bool Executable = true;

            public ICommand GetCommand(object requestObj, object commandIdentifier) =>
                new RelayCommand(p => Log.Add(((ViewModelBase)requestObj).DisplayName + ":" + commandIdentifier + ":" + p), p => Executable);
        }

        [Fact]
        public void HostCommandsRunOnlyWhenExecutable()
        {
            var provider = new Provider();
            var block = new BlockViewModel("Tür", provider);

            // The command is fetched once and reused for all three calls.
            ICommand activate = block.GetCommand(BlockCommands.Activate);
            block.ExecuteCommand(activate);
            block.ExecuteCommand(activate, true);
            provider.Executable = false;
            block.ExecuteCommand(activate);

            // Two entries: the call without a parameter and the call with true; nothing is logged
            // once Executable is false.
            Assert.Equal(new[] { "Tür:" + BlockCommands.Activate + ":", "Tür:" + BlockCommands.Activate + ":True" }, provider.Log);
        }

        [Fact]
        public void ExternReferencesSortNaturallyByName()
        {
            // The order ExternCollectionViewModel gives its view.
            var natural = (IComparer<string>)Activator.CreateInstance(typeof(DisplayNameComparer).Assembly.GetType("WpfControlsDll.util.Comparer.NaturalComparer"));
            var comparer = new DisplayNameComparer(natural);
            var refs = new[] { "Plan 10", "Plan2", "Plan1a", "Plan1" }.Select(n => new ExternViewModel(n, new Provider())).ToList();

            refs.Sort(comparer.Compare);

            // Digit runs compare as numbers: Plan1 comes before Plan1a, then Plan2, and Plan 10
            // comes last because 10 exceeds 2.
            Assert.Equal(new[] { "Plan1", "Plan1a", "Plan2", "Plan 10" }, refs.Select(r => r.DisplayName));
        }

        [Fact]
        public void AssemblyMapFollowsTheCollection()
        {
            // How the block collection finds the view model of a native block.
            var blocks = new ObservableCollection<BlockViewModel>();
            var map = new DataViewModelDictionary<IntPtr, BlockViewModel>();
            // From here on the map follows the collection's change events.
            map.Attach(blocks);
            var block = new BlockViewModel("Tür", new Provider()) { Data = (IntPtr)7 };

            blocks.Add(block);
            // The block is keyed by its Data pointer.
            Assert.Same(block, map[(IntPtr)7]);
            blocks.Remove(block);
            Assert.Empty(map);

            // After Detach the map ignores further additions.
            map.Detach();
            blocks.Add(block);
            Assert.Empty(map);
        }

        [Fact]
        public void AssemblyMapFollowsClearAndReplace()
        {
            var blocks = new ObservableCollection<BlockViewModel>();
            var map = new DataViewModelDictionary<IntPtr, BlockViewModel>();
            map.Attach(blocks);
            var door = new BlockViewModel("Tür", new Provider()) { Data = (IntPtr)7 };
            var window = new BlockViewModel("Fenster", new Provider()) { Data = (IntPtr)8 };

            blocks.Add(door);
            // A Clear followed by a new Add of the same block leaves door mapped again under key
            // 7.
            blocks.Clear();
            blocks.Add(door);
            Assert.Same(door, map[(IntPtr)7]);
            // Replacing through the indexer drops key 7 and adds key 8.
            blocks[0] = window;
            Assert.Equal(new[] { (IntPtr)8 }, map.Keys);
            Assert.Same(window, map[(IntPtr)8]);
        }
    }
}
