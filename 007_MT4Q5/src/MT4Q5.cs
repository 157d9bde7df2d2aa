namespace MT4Q5
{
    using System;

    using System.Threading;

    /// <summary>
    /// Thread order is main -&gt; parent -&gt; child. The child reads the parent field, which
    /// ThreadProcParent sets before starting the child, so the child never sees null.
    /// </summary>
    class MT4Q5
    {
        // ThreadProcParent
        /** Description:
         * This job first stores the thread it runs on. It then
         * creates a new child thread and starts it. 
         * 
         * It then repeatedly outputs a waiting message. If the child thread is no longer
         * active, it stops; otherwise it sleeps for 500 milliseconds.
         * 
         * The function then loops back to the beginning of itself.
         * 
         * The function will cease to run when the child thread is done executing.
         */
        private void ThreadProcParent()
        {
            // Set this variable to this instance's thread object
            parent = Thread.CurrentThread;
            
            // Create a new thread
            Thread child = new Thread(ThreadProcChild);

            // Start the thread
            child.Start();

            // Output a message until the thread is no longer alive
            while (true)
            {
                // Output message
                Console.Write("\n  parent waiting for child thread to finish");

                // Check if thread isn't alive, if it isn't then terminate the work
                if (!child.IsAlive)
                    break;

                // Put thread to sleep
                Thread.Sleep(500);
            }

            // All done
            return;
        }

        // ThreadProcChild
        /** Description:
         * The 'parent' is used here to access the other thread in the chain and is stored for later use.
         * 
         * The thread is put to sleep for 200 milliseconds.
         * 
         * The parent thread is then suspended.
         * 
         * It then outputs a 5 count where it outputs a message and sleeps for 200 milliseconds 5 times.
         * 
         * Once that is done, the parent thread is resumed.
         * 
         * The thread is then issued to 'sleep' for 200 milliseconds before ending.
         */
        private void ThreadProcChild()
        {
            // Get a reference to the parent thread
            Thread p = parent;

            // Sleep for 200 ms
            Thread.Sleep(200);

            // Suspend parent thread
            p.Suspend();

            // Runs only after the parent is suspended, so no parent message appears in the five
            // child lines; with 200 ms per pass the parent stays frozen about 1000 ms.
            for (int i = 0; i < 5; i++)
            {
                // Output that we're waiting and for how long
                Console.Write("\n   child waiting for {0} milliseconds", 200);

                // Sleep for 200 ms
                Thread.Sleep(200);
            }

            // Resume parent thread
            p.Resume();
            
            // Sleep for 200 ms
            Thread.Sleep(200);
        }

        // Method: Main method
        /** Description
         * The main method simply creates a sample thread environment where two threads are created.
         * 
         * One thread (dubbed 'parent') is created and the other (dubbed 'child') is created from the 'parent' thread.
         * 
         * The 'parent' thread outputs that it's waiting for 'child', while 'child' outputs it's waiting for 200 milliseconds. 
         * 
         * Every 200 milliseconds, a total of 5 times, 'child' outputs that it's waiting.
         * 
         * Finally, after the 5th time, 'parent' resumes and exits once 'child' has finished.
         */
        private static void Main(string[] args)
        {
            // One instance is shared so that the parent thread and the child thread read and write
            // the same parent field.
            MT4Q5 me = new MT4Q5();

            // Create the thread (.parent)
            Thread t = new Thread(new ThreadStart(me.ThreadProcParent));

            // Have it Start (triggered the child to start)
            t.Start();

            // Output that we're waiting until 'parent' is no longer alive
            while (true)
            {
                // Output message
                Console.Write("\n    main waiting for parent thread to finish");

                // Check if thread is alive, if it's dead, then break out of loop
                if (!t.IsAlive)
                    break;

                // Sleep for 100 ms
                Thread.Sleep(100);
            }

            // Reached only after IsAlive returns false for the parent, and the parent ends only
            // after its child has ended, so every thread's output comes before these newlines.
            Console.Write("\n\n");
        }
        // MEMBER FIELDS
        private Thread parent = null;
    }
}
