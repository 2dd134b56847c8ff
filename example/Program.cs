/*
 * Runs one simulator through a short session and writes each result to the console: it moves the
 * stage, steps the focus, lists one mode's channels, switches objective with a handler attached,
 * tries an acquisition and presses the custom button. Every call goes to the same instance, so
 * later reads see the state that earlier calls set.
 */
using System;

using Rendario.Applications.Perseus.La.Client;
using Rendario.Applications.Perseus.La.Interfaces;

namespace Example
{
    // Creates the simulator and prints what a few of its calls give back.
    public static class Program
    {
        public static void Main()
        {
            var simulator = new LaServiceSimulator(@"");

            simulator.SetStagePositionUm(120, 45);
            Console.WriteLine(@"Stage position: {0} um", simulator.GetStagePosition());

            simulator.SetFocusPositionUm(10);
            simulator.SetFocusStepUm(2);
            // With position 10 and a 2 um step, one step up leaves the focus at 12, as the tests
            // also check.
            simulator.FocusStepUp();
            Console.WriteLine(@"Focus after one step up: {0} um", simulator.GetFocusPositionUm());

            foreach (AcquisitionChannel channel in simulator.GetAcquisitionChannels(AcquisitionMode.Widefield))
            {
                Console.WriteLine(@"Widefield channel: {0} {1}", channel.ChannelName, channel.ChannelColor);
            }

            // Attached before SetObjective, so the event it raises for index 2 is printed.
            simulator.ObjectiveChanged += (sender, e) => Console.WriteLine(@"ObjectiveChanged raised for objective {0}", e.Index);
            simulator.SetObjective(2);
            Console.WriteLine(@"Current objective: {0}", simulator.GetObjective());

            try
            {
                // The simulator throws NotImplementedException for acquisitions, so the catch
                // prints the message and the program goes on.
                simulator.AcquireSingleImage(Guid.NewGuid());
            }
            catch (NotImplementedException e)
            {
                Console.WriteLine(@"AcquireSingleImage: {0}", e.Message);
            }

            Console.WriteLine(@"Pressing the custom button ""{0}"": Notepad starts in 10 s", simulator.GetCustomButton(0).TooltipText);
            simulator.PressCustomButton(0);
        }
    }
}
