/*
 * Runs repeated show-movement cycles on a positioner controller and records them in a grid. A goto
 * run starts from the Azimuth, Elevation, Polarization or ALL button, which sends move 1. Each
 * later "stop" report on curCommand calls makeDec, which logs a row and sends move 2, 3 or 1,
 * counting a cycle on each wrap back to move 1. Before moves, the checked speed and ramp formulas
 * are compiled in memory and run, with x as the cycle count, and the results are sent as a config
 * update. Jog and internal modes instead run on background workers.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom;
using System.Threading;
using System.Diagnostics;
using System.Collections;
using System.CodeDom.Compiler;
using System.IO;

using System.Reflection;
using System.Text.RegularExpressions;
using Selriren.DRALEDOR.DRALEDORRemProtCli;

namespace Selriren.DRALEDOR.VisualControls
{
    public partial class ShowMovesForm : ControlForm
    {
        /// <summary>
        /// event triggered when form being closed
        /// </summary>
        public event FormClosingEventHandler FormClosingEvent;

        /// <summary>
        /// Bound by the RemoteConnection setter. The three motor status variables light the
        /// per-axis LEDs and curCommand drives the goto sequence. All of them stay null until that
        /// setter runs, which is why the start buttons check connected first.
        /// </summary>
        private ControllerVariable azMotor = null, elMotor = null, polMotor = null, curCommand=null;
		/// <summary>
		/// The position variables give the start and end positions logged for each move, and the
		/// targets for axes held still in single-axis runs. hasHomed must read "1" before any run
		/// starts.
		/// </summary>
		private ControllerVariable azPos=null, elPos=null, polPos=null, hasHomed=null, azPotVoltageIndex =null;

		/// <summary>
		/// Move slot whose goto was sent last: 0 means idle, and 1 to 3 name the move. Start
		/// buttons set 1, makeDec steps 1→2→3 or wraps from 2 or 3 to 1, and stopButton_Click
		/// returns it to 0. The LED handlers read it to pick which LED column to light.
		/// </summary>
		private int currentStatus = 0;
		/// <summary>
		/// Set to "Az", "El", "Pol" or "All" by the start buttons. makeDec uses it to send the
		/// typed target only for that axis and the current position for the others, so those axes
		/// hold still. Any other text, including the empty string set on stop, falls to the
		/// all-axes branch.
		/// </summary>
		private string currentAction = "";
		/// <summary>
		/// Cycles completed in the current goto run, counted in makeDec when the sequence wraps
		/// back to move 1. Each start button resets it to 0.
		/// </summary>
		private int cycles = 0;
		/// <summary>
		/// Index of the next grid row that writeShowMovesData fills. It must stay equal to the
		/// number of rows added, which is why button7_Click resets it together with the rows.
		/// </summary>
		private int dataDataRowCount = 0;
		/// <summary>
		/// Becomes true once RemoteConnection is assigned. The start buttons do nothing while it is
		/// false.
		/// </summary>
		private bool connected=false;
		/// <summary>
		/// Positions captured by runMotors when each goto is sent. They are logged as the start of
		/// the move that follows.
		/// </summary>
		private string startAz, startEl, startPol;
		/// <summary>
		/// Last results of the speed formulas, logged with each row. Each is rewritten only when
		/// its box is checked, so an unchecked axis keeps an earlier result, and a null one shows
		/// as nothing between the commas.
		/// </summary>
		private string fullSpeedAz, fullSpeedEl, fullSpeedPol;
		/// <summary>
		/// Acceleration results, kept and logged the same way as the speed results.
		/// </summary>
		private string accAz, accEl, accPol;
		/// <summary>
		/// Deceleration results, kept and logged the same way as the speed results.
		/// </summary>
		private string decAz, decEl, decPol;
		private string ControllerIPAddress;
		/// <summary>
		/// Progress lines from the internal-mode session are reported only while this is true. Any
		/// output line holding an error or failure word clears it.
		/// </summary>
		private bool goodFTP=false;
		/// <summary>
		/// Collects the last error line from that session's output, plus the line after it, joined
		/// by a colon and a line break.
		/// </summary>
		private string errorFTP="";

        /// <summary>
        /// Loop flag of the jog worker. button4_Click clears it to start a run, and
        /// stopButton_Click or a Connected report sets it. The loop then ends at its next check
        /// between steps.
        /// </summary>
        private bool stopAll = true;

        /// <summary>
        /// Jog directions copied from the combo boxes on the UI thread when a jog run starts, so
        /// the worker reads plain strings. Each holds "NONE", "CW"/"CCW" or "UP"/"DOWN", or is
        /// empty if nothing was chosen.
        /// </summary>
        private string jogaz1="",jogaz2="",jogaz3="",jogel1="",jogel2="",jogel3="",jogpol1="",jogpol2="",jogpol3="";

        /// <summary>
        /// Lets curCommand reports advance the goto sequence. It is set by every start path and
        /// cleared only by a Connected report.
        /// </summary>
        private bool continueShowMoves=false;
        /// <summary>
        /// Cleared by each goto sent; set once curCommand reports anything but "stop", so a stop
        /// polled before the controller took the goto does not count as its end.
        /// </summary>
        private bool moveSeen=false;
        /// <summary>
        /// User level set through CurrentUserLevel. Below 7, the load handler hides the advanced
        /// controls and tabs, and leaving jog mode keeps the internal-mode box hidden.
        /// </summary>
        private int loginLevel=0;

        /// <summary>
        /// Every public member name of the Math type, with overloads repeated. It is filled once by
        /// the constructor.
        /// </summary>
        private ArrayList _mathMembers = new ArrayList();
        /// <summary>
        /// Maps each Math member name in upper case to its real spelling, so RefineEvaluationString
        /// can match formula words without regard to case. Overloads collapse to one key.
        /// </summary>
        private Hashtable _mathMembersMap = new Hashtable();
        /// <summary>
        /// Generated C# source of the last formula class. BuildClass replaces it and
        /// CompileAssembly reads it, so the two must run as a pair for each formula.
        /// </summary>
        private StringBuilder _source = new StringBuilder();

        /// <summary>
        /// InitializeComponent must run first so the designer controls exist. The Math name table
        /// is built once here and used by all later formula evaluations.
        /// </summary>
        public ShowMovesForm()
        {
            InitializeComponent();
            GetMathMemberNames();
        }

		/// <summary>
		/// Write-only; the value is kept in ControllerIPAddress.
		/// </summary>
		public string AAQIPAddress
		{
			set
			{
				ControllerIPAddress = value;
			}
			
		}

        /// <summary>
        /// Write-only. ShowMovesForm_Load reads the level once, so it has to be set before the form
        /// is first shown for the restrictions to take effect.
        /// </summary>
        public int CurrentUserLevel
        {
            set
            {
                loginLevel = value;
            }
        }

		/// <summary>
		/// Lights one polarization LED per move slot while the motor status is not "0". For
		/// example, with currentStatus 2 and a status of "1", pol2LED turns green and the other two
		/// turn black. A status of "0", or currentStatus 0, leaves all three black. The comparison
		/// is on the exact string, so any text other than "0" counts as running.
		/// </summary>
		private void polMotor_ValueChanged(object sender, EventArgs e)
		{
			Console.WriteLine("PolMotorVal changed "+polMotor.Value);
			if(polMotor.Value!="0")
			{
				if(currentStatus==0)
				{
					pol1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					pol2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					pol3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
				}
				else if(currentStatus==1)
				{
					pol2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					pol3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					pol1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_green;
				}
				else if(currentStatus==2)
				{
					pol1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					pol3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					pol2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_green;
				}
				else if(currentStatus==3)
				{
					pol1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					pol2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					pol3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_green;
				}	
			}			
			else
			{
				pol1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
				pol2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
				pol3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
			}
			
		}
		
		/// <summary>
		/// Same scheme as the polarization handler, applied to the elevation LEDs.
		/// </summary>
		private void elMotor_ValueChanged(object sender, EventArgs e)
		{
			Console.WriteLine("ElMotorVal changed "+elMotor.Value);
			if(elMotor.Value!="0")
			{
				if(currentStatus==0)
				{
					el1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					el2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					el3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
				}
				else if(currentStatus==1)
				{
					el2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					el3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					el1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_green;
				}
				else if(currentStatus==2)
				{
					el1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					el3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					el2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_green;
				}
				else if(currentStatus==3)
				{
					el1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					el2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					el3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_green;
				}	
			}
			else
			{
				el1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
				el2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
				el3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
			}
		}

		/// <summary>
		/// Same scheme again, applied to the azimuth LEDs.
		/// </summary>
		private void azMotor_ValueChanged(object sender, EventArgs e)
		{
			Console.WriteLine("AzMotorVal changed "+azMotor.Value);
			if(azMotor.Value!="0")
			{
				if(currentStatus==0)
				{
					az1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					az2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					az3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
				}
				else if(currentStatus==1)
				{
					az2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					az3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					az1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_green;
				}
				else if(currentStatus==2)
				{
					az1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					az3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					az2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_green;
				}
				else if(currentStatus==3)
				{
					az1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					az2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
					az3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_green;
				}	
			}
			else
			{
				az1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
				az2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
				az3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
			}
		}

		/// <summary>
		/// Advances the goto sequence after a move ends. With currentStatus 1 it sends move 2. With
		/// 2 it sends move 3 if useMove3 is checked, otherwise it wraps. With 3 it wraps. A wrap
		/// adds one cycle and then either stops the run at the target count or sends move 1. Each
		/// goto is followed by setting currentStatus and the move LEDs, so the next stop report is
		/// read against the move just sent.
		/// </summary>
		private void makeDec()
		{
			// The row for the move just finished is logged before the next goto is sent.
			if (currentStatus != 0)
			{
				writeShowMovesData();	
			}
			Console.WriteLine("making decision, current status "+currentStatus.ToString());
			if(currentStatus==1)
			{
				Console.WriteLine("decision is to run motors 2");
				// Only the chosen axis takes the move 2 text. The other axes are sent their
				// current positions, so they stay where they are.
				if(currentAction == "Az")
				{
					runMotors(azMove2.Text,elPos.Value.ToString(),polPos.Value.ToString());
				}
				else if(currentAction =="El")
				{
					runMotors(azPos.Value.ToString(),elMove2.Text,polPos.Value.ToString());
				}
				else if(currentAction =="Pol")
				{
					runMotors(azPos.Value.ToString(),elPos.Value.ToString(),polMove2.Text);
				}
				else
				{
					runMotors(azMove2.Text,elMove2.Text,polMove2.Text);
				}
				// The status changes only after the goto is sent. curCommand_ValueChanged reads it
				// to light the move LEDs and to decide when to call back here.
				currentStatus=2;
				move2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_green;
				move1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_black;
				move3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_black;
			}
			else if(currentStatus==2)
			{
				Console.WriteLine("decision is to run motors 3");
				// useMove3 is read at this point, so checking or clearing it during a run takes
				// effect at the next end of move 2.
				if(useMove3.Checked)
				{
					if(currentAction == "Az")
					{
						runMotors(azMove3.Text,elPos.Value.ToString(),polPos.Value.ToString());
					}
					else if(currentAction =="El")
					{
						runMotors(azPos.Value.ToString(),elMove3.Text,polPos.Value.ToString());
					}
					else if(currentAction =="Pol")
					{
						runMotors(azPos.Value.ToString(),elPos.Value.ToString(),polMove3.Text);
					}
					else
					{
						runMotors(azMove3.Text,elMove3.Text,polMove3.Text);
					}
					currentStatus=3;
					move3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_green;
					move1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_black;
					move2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_black;	
				}
				else
				{
					// A wrap to move 1 with move 3 off completes one cycle of two moves.
					cycles++;
					cyclesCompleteTextBox.Text=cycles.ToString();
					// The count is compared as text. With "5" typed as desired cycles, the fifth
					// wrap writes "5" and stops the run. Empty text, "cont." or a padded number
					// such as "05" never matches, so the run goes on until STOP.
					if((cyclesTextBox.Text==cyclesCompleteTextBox.Text)&&(cyclesCompleteTextBox.Text!=""))
					{
						// PerformClick runs stopButton_Click, which sends stop and returns
						// currentStatus to 0, so later stop reports no longer advance the
						// sequence.
						stopButton.PerformClick();
						MessageBox.Show(this, "Performed "+cyclesCompleteTextBox.Text+" movement cycles");
					}
					else
					{
						Console.WriteLine("decision is to run motors 1");
						if(currentAction == "Az")
						{
							runMotors(azMove1.Text,elPos.Value.ToString(),polPos.Value.ToString());
						}
						else if(currentAction =="El")
						{
							runMotors(azPos.Value.ToString(),elMove1.Text,polPos.Value.ToString());
						}
						else if(currentAction =="Pol")
						{
							runMotors(azPos.Value.ToString(),elPos.Value.ToString(),polMove1.Text);
						}
						else
						{
							runMotors(azMove1.Text,elMove1.Text,polMove1.Text);
						}
						currentStatus=1;
						move1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_green;
						move2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_black;
						move3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_black;
					}
				}
			}
			else if(currentStatus==3)
			{
				// Wrap after move 3 completes a cycle of three moves. The same text comparison
				// decides between stopping and sending move 1.
				cycles++;
				cyclesCompleteTextBox.Text=cycles.ToString();
				if((cyclesTextBox.Text==cyclesCompleteTextBox.Text)&&(cyclesCompleteTextBox.Text!=""))
				{
					stopButton.PerformClick();
					MessageBox.Show(this,"Performed "+cyclesCompleteTextBox.Text+" movement cycles");
				}
				else
				{
				Console.WriteLine("decision is to run motors 1");
				if(currentAction == "Az")
				{
					runMotors(azMove1.Text,elPos.Value.ToString(),polPos.Value.ToString());
				}
				else if(currentAction =="El")
				{
					runMotors(azPos.Value.ToString(),elMove1.Text,polPos.Value.ToString());
				}
				else if(currentAction =="Pol")
				{
					runMotors(azPos.Value.ToString(),elPos.Value.ToString(),polMove1.Text);
				}
				else
				{
					runMotors(azMove1.Text,elMove1.Text,polMove1.Text);
				}
				currentStatus=1;
				move1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_green;
				move2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_black;
				move3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_black;
				}
			}
		}

		/// <summary>
		/// Binds controller variables by name, and the names must match those the controller
		/// publishes. Setting this again binds and subscribes a second set of handlers. The
		/// connection must be an DRALEDORRemProtConnection2, otherwise the cast below throws.
		/// </summary>
		public DRALEDORRemote RemoteConnection
		{
			set
			{
				remoteConnection = value;
				// connected is set before binding, and the start buttons check only this flag.
				connected = true;
				azMotor = remoteConnection.dataSource.BindVariable("AzMotorStatus");
				elMotor = remoteConnection.dataSource.BindVariable("ElMotorStatus");
				polMotor = remoteConnection.dataSource.BindVariable("PolMotorStatus");
				curCommand = remoteConnection.dataSource.BindVariable("curCommand");
				azPos = remoteConnection.dataSource.BindVariable("pedaz");
				elPos = remoteConnection.dataSource.BindVariable("pedel");
				polPos = remoteConnection.dataSource.BindVariable("pol");
				hasHomed = remoteConnection.dataSource.BindVariable("HasHomed");

                // Only the motor status and curCommand variables get handlers. Positions and
                // hasHomed are read when they are needed.
                azMotor.ValueChanged += new EventHandler(azMotor_ValueChanged);
                elMotor.ValueChanged += new EventHandler(elMotor_ValueChanged);
                polMotor.ValueChanged += new EventHandler(polMotor_ValueChanged);
                curCommand.ValueChanged += new EventHandler(curCommand_ValueChanged);

                ((DRALEDORRemProtConnection2)remoteConnection).ConnectStatusEvent += new ConnectStatusEventHandler(remoteConnection_ConnectStatusEvent);
			}
		}

        /// <summary>
        /// checks to see if we are still connected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void remoteConnection_ConnectStatusEvent(object sender, ConnectStatusEventArgs e)
		{
            // Any report whose status text equals "Connected" ends a jog run and stops curCommand
            // from advancing a goto run. It sends no stop command and leaves currentStatus and the
            // LEDs as they are.
            if (e.ConnectStatus.Equals("Connected"))
            {
                continueShowMoves = false;
                stopAll = true;
                backgroundWorker2.CancelAsync();
                backgroundWorker2.Dispose();
            }
        }
        
		/// <summary>
		/// azPotVoltageIndex.Value changed
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void azPotVoltageIndex_ValueChanged(object sender, EventArgs e)
		{
			if((azPotVoltageIndex.Value.ToString()!="0")&&(azPotVoltageIndex.Value.ToString()!="")&&(azPotVoltageIndex.Value!=null))
			{

			}
			else { }
			
		}

        /// <summary>
        /// Returns the default math functions
        /// </summary>
        private void GetMathMemberNames()
        {
            // Get the memberinfo array of all shared and instance members for
            // the math class.
            Assembly a = Assembly.GetAssembly(typeof(Math));
            // If no Math type is found, or reflection throws, the tables are just left shorter and
            // the error goes to the console. Formulas then pass their words through unchanged.
            try
            {
                if (a != null)
                {
                    // Only the first module of the assembly holding Math is searched.
                    Module[] modules = a.GetModules(false);
                    Type[] types = modules[0].GetTypes();


                    // Loop through all of the types in the module to find
                    // the declaring type.  (NOTE: Do Not check the class name 
                    // against the assembly name since it isn't required.
                    foreach (Type t in types)
                    {
                        // Look for the right type.
                        if (t.Name == "Math")
                        {
                            // GetMembers returns public members, including inherited ones, so
                            // names such as ToString are mapped too.
                            MemberInfo[] mbrs = t.GetMembers();
                            foreach (MemberInfo mbr in mbrs)
                            {
                                _mathMembers.Add(mbr.Name);
                                // Later overloads overwrite the same key with the same spelling,
                                // so the map keeps one entry per name.
                                _mathMembersMap[mbr.Name.ToUpper()] = mbr.Name;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error:  An exception occurred while executing the script", ex);
            }

        }//end function GetMathMemberNames

        /// <summary>
        /// The compiler creates the assembly.
        /// </summary>
        /// <returns></returns>
        private ICodeCompiler CreateCompiler()
        {
            // A new C# provider and compiler are made for each formula compiled.
            CodeDomProvider p = null;

            // Get the CSharp compiler.
            p = new Microsoft.CSharp.CSharpCodeProvider();
            System.CodeDom.Compiler.ICodeCompiler c = p.CreateCompiler();
            return c;

        }//end function CreateCompiler

        /// <summary>
        /// Set up the compiler parameters.
        /// </summary>
        /// <returns></returns>
        private CompilerParameters CreateCompilerParameters()
        {
            CompilerParameters p = new CompilerParameters();
            // The formula is built as a library in memory with no debug data, so each formula
            // assembly stays off disk.
            p.CompilerOptions = "/target:library /optimize";
            p.GenerateExecutable = false;
            p.GenerateInMemory = true;
            p.IncludeDebugInformation = false;
            // Only these assemblies are referenced, so a formula can use System and Math but not
            // this program's types.
            p.ReferencedAssemblies.Add("mscorlib.dll");
            p.ReferencedAssemblies.Add("System.dll");
            p.ReferencedAssemblies.Add("System.Windows.Forms.dll");
            return p;

        }//End function CreateCompilerParameters

        /// <summary>
        /// Compile the code into an assembly.
        /// </summary>
        /// <param name="compiler"></param>
        /// <param name="parms"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        private CompilerResults CompileCode(ICodeCompiler compiler, CompilerParameters parms, string source)
        {
            // Any error fails the whole compile. One message box per error is shown on the UI
            // thread and null is returned, which callers read as no result for that formula.
            CompilerResults r = compiler.CompileAssemblyFromSource(parms, source);
            if (r.Errors.Count > 0)
            {
                foreach (CompilerError err in r.Errors)
                    MessageBox.Show(this, "Compile Error:" + err.ErrorText);
                return null;
            }
            return r;
        }

        /// <summary>
        /// Evaluate a string into a proper math expression.
        /// </summary>
        /// <param name="eval"></param>
        /// <returns></returns>
        private string RefineEvaluationString(string eval)
        {
            //* RegEx to find embedded variables in an expression.
            Regex regex = new Regex("[a-zA-Z_]+");

            //* Arraylist of the embedded variables.
            ArrayList alVariables = new ArrayList();

            // Loop through all of the embedded variables in the expression.
            MatchCollection matches = regex.Matches(eval);
            // Each word in the formula that names a Math member, in any case, is prefixed with
            // Math. and given the member's real spelling. For example, "sqrt(2)*pi" becomes
            // "Math.Sqrt(2)*Math.PI". Words that are not Math members, such as x, stay as typed.
            foreach (Match match in matches)
            {
                bool isMathmethod = (_mathMembersMap[match.Value.ToUpper()] != null);
                // Matches come from the original text, and Replace changes every copy of the word
                // at once. The list therefore makes a repeated word, such as the second sin in
                // "sin(1)+sin(2)", be skipped instead of prefixed twice.
                if (!alVariables.Contains(match.Value) && isMathmethod)
                {
                    eval = eval.Replace(match.Value, "Math." + _mathMembersMap[match.Value.ToUpper()]);
                }
                alVariables.Add(match.Value);
            }
            return eval;

        }//end function RefineEvaluationString

        /// <summary>
        /// Create a simple variable.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="typeName"></param>
        /// <param name="accessLevel"></param>
        /// <returns></returns>
        private CodeMemberField FieldVariable(string fieldName, string typeName, MemberAttributes accessLevel)
        {
            // Builds a field declaration from a type name string.
            CodeMemberField f = new CodeMemberField(typeName, fieldName);
            f.Attributes = accessLevel;
            return f;
        }

        /// <summary>
        /// Create a simple variable type.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="type"></param>
        /// <param name="accessLevel"></param>
        /// <returns></returns>
        private CodeMemberField FieldVariable(string fieldName, Type type, MemberAttributes accessLevel)
        {
            // Builds a field declaration from a Type. BuildClass uses this overload for the double
            // answer field.
            CodeMemberField f = new CodeMemberField(type, fieldName);
            f.Attributes = accessLevel;
            return f;
        }

        /// <summary>
        /// Create a Property.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="internalName"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private CodeMemberProperty MakeProperty(string propertyName, string internalName, Type type)
        {
            // Generates a public read-write property that wraps the named field through this.,
            // giving the Calculator class its Answer property.
            CodeMemberProperty p = new CodeMemberProperty();
            p.Name = propertyName;
            p.Comments.Add(new CodeCommentStatement(string.Format("The {0} property is the returned result", propertyName)));
            p.Attributes = MemberAttributes.Public;
            p.Type = new CodeTypeReference(type);
            p.HasGet = true;
            p.GetStatements.Add(new CodeMethodReturnStatement(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), internalName)));
            p.HasSet = true;
            p.SetStatements.Add(new CodeAssignStatement(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), internalName), new CodePropertySetValueReferenceExpression()));
            return p;

        }

        /// <summary>
        /// Build a class from an expression passed.
        /// </summary>
        /// <param name="expression"></param>
        private void BuildClass(string expression)
        {
            // Starts a new buffer on each call, so _source holds only the class for this
            // expression.
            _source = new StringBuilder();
            TextWriter writer = new StringWriter(_source);
            Microsoft.CSharp.CSharpCodeProvider provider = new Microsoft.CSharp.CSharpCodeProvider();
            // Get the CSharp compiler.
            ICodeGenerator gen = provider.CreateGenerator(writer);
            CodeGeneratorOptions go = new CodeGeneratorOptions();

            // Main namespace.
            CodeNamespace nms = new CodeNamespace("ExpressionEvaluator");
            nms.Imports.Add(new CodeNamespaceImport("System"));
            nms.Imports.Add(new CodeNamespaceImport("System.Windows.Forms"));

            // Main class.
            CodeTypeDeclaration type = new CodeTypeDeclaration();
            type.IsClass = true;
            type.Name = "Calculator";
            type.Attributes = MemberAttributes.Public;
            // The result field is a double, so the expression must convert to double. An integer
            // expression such as 3/2 is computed with integer division and stored as 1.
            type.Members.Add(FieldVariable("answer", typeof(double), MemberAttributes.Private));


            // Constructor.
            CodeConstructor construct = new CodeConstructor();
            construct.Attributes = MemberAttributes.Public;
            construct.Comments.Add(new CodeCommentStatement("Default Constructor for class", true));
            // A snippet statement is written as is, so this text lands in the generated
            // constructor body.
            construct.Statements.Add(new CodeSnippetStatement("//TODO: implement default constructor"));
            type.Members.Add(construct);


            // properties.
            type.Members.Add(MakeProperty("Answer", "answer", typeof(double)));

            // Method.
            CodeMemberMethod calc = new CodeMemberMethod();
            calc.Name = "Calculate";
            calc.ReturnType = new CodeTypeReference(typeof(double));
            calc.Comments.Add(new CodeCommentStatement("Calculate an expression", true));
            calc.Attributes = MemberAttributes.Public;
            // The expression is inserted verbatim as the right side of Answer = ..., so the text
            // must be a complete C# expression. Any unknown name left in it makes the compile fail
            // and shows the error box.
            calc.Statements.Add(new CodeAssignStatement(
                new CodeSnippetExpression("Answer"),
                new CodeSnippetExpression(expression)
                ));
            // Calculate returns this.Answer, the value just assigned.
            calc.Statements.Add(new CodeMethodReturnStatement(
                new CodeFieldReferenceExpression(
                new CodeThisReferenceExpression(),
                "Answer")));

            // Add to type members.
            type.Members.Add(calc);

            // Add to main namespace.
            nms.Types.Add(type);

            // Create the document.
            gen.GenerateCodeFromNamespace(nms, writer, go);
            // Closing the writer after the flush leaves the full source in _source for
            // CompileAssembly.
            writer.Flush();
            writer.Close();

        }//end function BuildClass

        /// <summary>
        /// Compile the assembly.
        /// </summary>
        /// <returns></returns>
        private CompilerResults CompileAssembly()
        {
            // Create a compiler and parameters.
            ICodeCompiler compiler = CreateCompiler();
            // Compiles whatever BuildClass last left in _source, and returns null when the source
            // has errors.
            CompilerParameters parms = CreateCompilerParameters();

            // Now compile the cs source code.
            CompilerResults results = CompileCode(compiler, parms, _source.ToString());
            return results;

        }//end function Compile Assembly

        /// <summary>
        /// Run the compiled expression.
        /// </summary>
        /// <param name="results"></param>
        private string RunCode(CompilerResults results)
        {

            // Get the resulting assembly.
            Assembly a = results.CompiledAssembly;
            // Creates a Calculator, finds a method named Calculate by scanning the types of the
            // first module, and returns the invoked result as text. The text uses the current
            // culture, so 1.5 may come out with a comma on some systems. An exception inside the
            // formula goes to the console, and null is returned.
            try
            {
                if (a != null)
                {
                    // Create an instance.
                    object o = a.CreateInstance("ExpressionEvaluator.Calculator");

                    //* Get the method info for all of the methods.
                    Module[] modules = a.GetModules(false);
                    Type[] types = modules[0].GetTypes();
                    foreach (Type t in types)
                    {
                        MethodInfo[] mi = t.GetMethods();
                        foreach (MethodInfo m in mi)
                        {
                            // The first method named Calculate that is found is invoked with no
                            // arguments on the created instance.
                            if (m.Name == "Calculate")
                            {
                                // Invoke the method.
                                object res = m.Invoke(o, null);
                                return res.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error:  An exception occurred while executing the script", ex);
            }
            // Reached when there is no assembly, no Calculate method, or an exception. The caller
            // then stores null as that entry's value.
            return null;
        }
		/// <summary>
		/// Runs on each curCommand change. It first redraws the three move LEDs from currentStatus,
		/// then, during a goto run, uses the value to detect the end of each move.
		/// </summary>
		private void curCommand_ValueChanged(object sender, EventArgs e)
		{
            if (currentStatus == 0)
			{
				move1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_black;
				move2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_black;
				move3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_black;
			}
			if(currentStatus==1)
			{
				move1LED.Image=Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_green;
				move2LED.Image= Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_black;
				move3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_black;
			}
			if(currentStatus==2)
			{
				move1LED.Image=Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_black;
				move2LED.Image=Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_green;
				move3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_black;
			}
			if(currentStatus==3)
			{
				move1LED.Image=Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_black;
				move2LED.Image=Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_black;
				move3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_green;
			}
            // Without a started run, the LEDs are still refreshed but nothing else happens.
            if (continueShowMoves)
            {

                Console.WriteLine("curCommand is = " + curCommand.Value + " | currentStatus is = " + currentStatus);
                // Only a "stop" report after the move was seen running moves the sequence on, and
                // only while a run is active and currentStatus is not 0. The configs are updated
                // first, so new speeds and ramps apply to the next move. The logged speed and ramp columns therefore hold the
                // values just computed.
                if (curCommand.Value != "stop")
                    moveSeen = true;
                // For example, after a goto the reports "stop" (left over), "goto", "stop" give
                // moveSeen false, then true, and only the third report calls makeDec.
                if ((curCommand.Value == "stop") && (currentStatus != 0) && moveSeen)
                {
                    // The controller may report "stop" on every poll, and a compile error box
                    // in the update lets those reports in; currentStatus is held at 0 meanwhile,
                    // so they do not update the configs and show the box again.
                    int status = currentStatus;
                    currentStatus = 0;
                    updateControllerConfigs();
                    currentStatus = status;
                    makeDec();

                }
            }
		}

        /// <summary>
        /// This will update controller configurations to set
        /// speed, acceleration or deceleration values
        /// depending on what needs to be applied
        /// </summary>
		private void updateControllerConfigs()
		{
			//must have an administrator account to update configuration
      
            if (((CollectionBase)(remoteConnection.ControllerConfig)).Count > 125)
			{
				// Entries are sent only when the controller config list holds more than 125 items.
				// Otherwise the method does nothing and the logged formula values stay as they
				// were.
				int loopIndex = 0;
				string response = "";
				string tempFormula="";

                // The completed count is read once up front, so every formula in this update uses
                // the same x. With "3" here, "x*10+100" becomes "3*10+100" and yields 130.
                string tempCycleCompleteTextBox = cyclesCompleteTextBox.Text;

                CompilerResults results;
                // fd collects one name and value per checked box, in a fixed order: speeds for az,
                // el and pol, then accelerations, then decelerations. loopIndex is the slot each
                // block fills, and it must rise once per createData call.
                FormDataType fd = new FormDataType();
				if(speedAz.Checked)
				{
					fd.createData(true);
					fd.m_Data[loopIndex].m_Name.setValue("FullSpeedAzVelocity");
					tempFormula = RefineEvaluationString(azSpeedChangeFormula.Text);
					tempFormula = tempFormula.Replace("x",tempCycleCompleteTextBox);
                    BuildClass(tempFormula);
                    results = CompileAssembly();
                    // A failed compile leaves response as it was, so that entry takes the value
                    // from the previous block, or an empty string for the first block.
                    if ((results != null) && (results.CompiledAssembly != null))
                    {
                        response = RunCode(results);
                    }
                    else { }
					fullSpeedAz=response;
					fd.m_Data[loopIndex].m_Value.setValue(response);
					loopIndex++;
				}
				if(speedEl.Checked)
				{
					fd.createData(true);
					fd.m_Data[loopIndex].m_Name.setValue("FullSpeedElVelocity");
                    tempFormula = RefineEvaluationString(elSpeedChangeFormula.Text);
                    tempFormula = tempFormula.Replace("x", tempCycleCompleteTextBox);
                    BuildClass(tempFormula);
                    results = CompileAssembly();
                    if ((results != null) && (results.CompiledAssembly != null))
                    {
                        response = RunCode(results);
                    }
                    else { }
					fullSpeedEl=response;
					fd.m_Data[loopIndex].m_Value.setValue(response);
					loopIndex++;
				}
				if(speedPol.Checked)
				{
					fd.createData(true);
					fd.m_Data[loopIndex].m_Name.setValue("FullSpeedPolVelocity");
					tempFormula = RefineEvaluationString(polSpeedChangeFormula.Text);
                    tempFormula = tempFormula.Replace("x", tempCycleCompleteTextBox);
                    BuildClass(tempFormula);
                    results = CompileAssembly();
                    if ((results != null) && (results.CompiledAssembly != null))
                    {
                        response = RunCode(results);
                    }
                    else { }
					fullSpeedPol = response;
                    fd.m_Data[loopIndex].m_Value.setValue(response);
                    loopIndex++;
				}
				// The acceleration blocks follow the same steps as the speed blocks, with
				// different config names.
				if(azAcc.Checked)
				{
					fd.createData(true);
					fd.m_Data[loopIndex].m_Name.setValue("AzMotorMaxAngAcc");
					tempFormula = RefineEvaluationString(azAccFormula.Text);
                    tempFormula = tempFormula.Replace("x", tempCycleCompleteTextBox);
                    BuildClass(tempFormula);
                    results = CompileAssembly();
                    if ((results != null) && (results.CompiledAssembly != null))
                    {
                        response = RunCode(results);
                    }
                    else { }
					accAz = response;
					fd.m_Data[loopIndex].m_Value.setValue(response);
					loopIndex++;
				}
				if(elAcc.Checked)
				{
					fd.createData(true);
					fd.m_Data[loopIndex].m_Name.setValue("ElMotorMaxAngAcc");
					tempFormula = RefineEvaluationString(elAccFormula.Text);
                    tempFormula = tempFormula.Replace("x", tempCycleCompleteTextBox);
                    BuildClass(tempFormula);
                    results = CompileAssembly();
                    if ((results != null) && (results.CompiledAssembly != null))
                    {
                        response = RunCode(results);
                    }
                    else { }
					accEl = response;
					fd.m_Data[loopIndex].m_Value.setValue(response);
					loopIndex++;
				}
				if(polAcc.Checked)
				{
					fd.createData(true);
					fd.m_Data[loopIndex].m_Name.setValue("PolMotorMaxAngAcc");
					tempFormula = RefineEvaluationString(polAccFormula.Text);
                    tempFormula = tempFormula.Replace("x", tempCycleCompleteTextBox);
                    BuildClass(tempFormula);
                    results = CompileAssembly();
                    if ((results != null) && (results.CompiledAssembly != null))
                    {
                        response = RunCode(results);
                    }
                    else { }
					accPol=response;
					fd.m_Data[loopIndex].m_Value.setValue(response);
					loopIndex++;
				}
				// The deceleration blocks follow the same steps again.
				if(azDec.Checked)
				{
					fd.createData(true);
					fd.m_Data[loopIndex].m_Name.setValue("AzMotorMaxAngDec");
					tempFormula = RefineEvaluationString(azDecFormula.Text);
                    tempFormula = tempFormula.Replace("x", tempCycleCompleteTextBox);
                    BuildClass(tempFormula);
                    results = CompileAssembly();
                    if ((results != null) && (results.CompiledAssembly != null))
                    {
                        response = RunCode(results);
                    }
                    else { }
					decAz=response;
					fd.m_Data[loopIndex].m_Value.setValue(response);
					loopIndex++;
				}
				if(elDec.Checked)
				{
					fd.createData(true);
					fd.m_Data[loopIndex].m_Name.setValue("ElMotorMaxAngDec");
					tempFormula = RefineEvaluationString(elDecFormula.Text);
                    tempFormula = tempFormula.Replace("x", tempCycleCompleteTextBox);
                    BuildClass(tempFormula);
                    results = CompileAssembly();
                    if ((results != null) && (results.CompiledAssembly != null))
                    {
                        response = RunCode(results);
                    }
                    else { }
					decEl = response;
					fd.m_Data[loopIndex].m_Value.setValue(response);
					loopIndex++;
				}
				if(polDec.Checked)
				{
					fd.createData(true);
					fd.m_Data[loopIndex].m_Name.setValue("PolMotorMaxAngDec");
					tempFormula = RefineEvaluationString(polDecFormula.Text);
                    tempFormula = tempFormula.Replace("x", tempCycleCompleteTextBox);
                    BuildClass(tempFormula);
                    results = CompileAssembly();
                    if ((results != null) && (results.CompiledAssembly != null))
                    {
                        response = RunCode(results);
                    }
                    else { }
					decPol = response;
					fd.m_Data[loopIndex].m_Value.setValue(response);
					// After the last block, the whole set goes out in one SendConfigUpdate, even
					// when no box was checked.
					loopIndex++;
				}

				((DRALEDORRemProtConnection2)remoteConnection).SendConfigUpdate(fd);
			}
		}

        /// <summary>
        /// Appends one row: UTC time, completed count text, start position, current position as the
        /// end, then the three logged formula triples, each written as "(az,el,pol)". The row is
        /// filled by index, so dataDataRowCount must point at the row just added.
        /// </summary>
        private void writeShowMovesData()
        {
            // Rows.Add inserts ahead of the grid's empty new-row line, which stays in place under
            // the default AllowUserToAddRows. The new row's index therefore equals the number of
            // rows added so far.
            dataGridView.Rows.Add();
            dataGridView[0, dataDataRowCount].Value = DateTime.UtcNow.ToString();
            dataGridView[1, dataDataRowCount].Value = cyclesCompleteTextBox.Text;
            dataGridView[2, dataDataRowCount].Value = "(" + startAz + "," + startEl + "," + startPol + ")";
            dataGridView[3, dataDataRowCount].Value = "(" + azPos.Value.ToString() + "," + elPos.Value.ToString() + "," + polPos.Value.ToString() + ")";
            dataGridView[4, dataDataRowCount].Value = "(" + fullSpeedAz + "," + fullSpeedEl + "," + fullSpeedPol + ")";
            dataGridView[5, dataDataRowCount].Value = "(" + accAz + "," + accEl + "," + accPol + ")";
            dataGridView[6, dataDataRowCount].Value = "(" + decAz + "," + decEl + "," + decPol + ")";
            dataDataRowCount++;
        }

        /// <summary>
        /// A user close is turned into a hide when someone listens on FormClosingEvent, so the same
        /// instance keeps its state and can be shown again. With no listener, or for other close
        /// reasons, the form closes normally.
        /// </summary>
        private void ShowMovesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if( e.CloseReason== CloseReason.UserClosing )
            {
                if (FormClosingEvent != null)
                {
                    // The listener runs before the hide and sees the same event arguments.
                    FormClosingEvent(sender, e);
                    Hide();
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Only grays or whitens the move 3 boxes. Whether move 3 is used is read from Checked by
        /// makeDec and the internal worker.
        /// </summary>
        private void useMove3_CheckedChanged(object sender, EventArgs e)
        {
            if (useMove3.Checked)
            {
                azMove3.BackColor = System.Drawing.Color.White;
                elMove3.BackColor = System.Drawing.Color.White;
                polMove3.BackColor = System.Drawing.Color.White;
            }
            else
            {
                azMove3.BackColor = System.Drawing.Color.Gray;
                elMove3.BackColor = System.Drawing.Color.Gray;
                polMove3.BackColor = System.Drawing.Color.Gray;
            }
        }

        /// <summary>
        /// Starts an azimuth-only goto run, and the order of steps matters. Stop first resets
        /// currentStatus to 0 and sends stop, then the configs are updated, then move 1 is sent and
        /// currentStatus is set to 1. Stop reports caused by that stop therefore find status 0 or
        /// moveSeen false and do not advance the new run.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (connected)
            {
                // Homing is read as the exact text "1". Any other value shows the message and
                // starts nothing.
                if (hasHomed.Value.ToString() == "1")
                {
                    continueShowMoves = true;
                    stopButton.PerformClick();
                    // This runs before the count below is reset, so x in the formulas is the count
                    // left from the previous run.
                    updateControllerConfigs();
                    Console.WriteLine("Az ShowMoves Only");

                    // White marks the boxes this action uses. The others turn light gray, and
                    // their text is ignored.
                    azMove1.BackColor = System.Drawing.Color.White;
                    elMove1.BackColor = System.Drawing.Color.LightGray;
                    polMove1.BackColor = System.Drawing.Color.LightGray;
                    azMove2.BackColor = System.Drawing.Color.White;
                    elMove2.BackColor = System.Drawing.Color.LightGray;
                    polMove2.BackColor = System.Drawing.Color.LightGray;
                    if (useMove3.Checked)
                    {
                        azMove3.BackColor = System.Drawing.Color.White;
                        elMove3.BackColor = System.Drawing.Color.LightGray;
                        polMove3.BackColor = System.Drawing.Color.LightGray;
                    }
                    // The elevation and polarization targets are their current positions, so only
                    // azimuth moves.
                    runMotors(azMove1.Text, elPos.Value.ToString(), polPos.Value.ToString());
                    currentStatus = 1;
                    currentAction = "Az";
                    cycles = 0;
                    cyclesCompleteTextBox.Text = "0";
                }
                else
                {
                    MessageBox.Show(this, "The unit has not been Homed yet.  Please Home the unit prior to attempting Show Moves");

                }
            }
        }

        /// <summary>
        /// Same start sequence as the azimuth button, moving only elevation.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (connected)
            {
                if (hasHomed.Value.ToString() == "1")
                {
                    continueShowMoves = true;
                    stopButton.PerformClick();
                    updateControllerConfigs();
                    Console.WriteLine("El ShowMoves Only");

                    azMove1.BackColor = System.Drawing.Color.LightGray;
                    elMove1.BackColor = System.Drawing.Color.White;
                    polMove1.BackColor = System.Drawing.Color.LightGray;
                    azMove2.BackColor = System.Drawing.Color.LightGray;
                    elMove2.BackColor = System.Drawing.Color.White;
                    polMove2.BackColor = System.Drawing.Color.LightGray;
                    if (useMove3.Checked)
                    {
                        azMove3.BackColor = System.Drawing.Color.LightGray;
                        elMove3.BackColor = System.Drawing.Color.White;
                        polMove3.BackColor = System.Drawing.Color.LightGray;
                    }
                    runMotors(azPos.Value.ToString(), elMove1.Text, polPos.Value.ToString());
                    currentStatus = 1;
                    currentAction = "El";
                    cycles = 0;
                    cyclesCompleteTextBox.Text = "0";
                }
                else
                {
                    MessageBox.Show(this, "The unit has not been Homed yet.  Please Home the unit prior to attempting Show Moves");

                }
            }
        }

        /// <summary>
        /// Same start sequence, moving only polarization.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (connected)
            {
                if (hasHomed.Value.ToString() == "1")
                {
                    continueShowMoves = true;
                    stopButton.PerformClick();
                    updateControllerConfigs();
                    Console.WriteLine("Pol ShowMoves Only");

                    azMove1.BackColor = System.Drawing.Color.LightGray;
                    elMove1.BackColor = System.Drawing.Color.LightGray;
                    polMove1.BackColor = System.Drawing.Color.White;
                    azMove2.BackColor = System.Drawing.Color.LightGray;
                    elMove2.BackColor = System.Drawing.Color.LightGray;
                    polMove2.BackColor = System.Drawing.Color.White;
                    if (useMove3.Checked)
                    {
                        azMove3.BackColor = System.Drawing.Color.LightGray;
                        elMove3.BackColor = System.Drawing.Color.LightGray;
                        polMove3.BackColor = System.Drawing.Color.White;
                    }
                    runMotors(azPos.Value.ToString(), elPos.Value.ToString(), polMove1.Text);
                    currentStatus = 1;
                    currentAction = "Pol";
                    cycles = 0;
                    cyclesCompleteTextBox.Text = "0";
                }
                else
                {
                    MessageBox.Show(this, "The unit has not been Homed yet.  Please Home the unit prior to attempting Show Moves");

                }
            }
        }

        /// <summary>
        /// ALL button. It picks one of internal mode, jog mode or an all-axes goto run, checked in
        /// that order from the two check boxes. All three paths clear stopAll after the homing
        /// check.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (connected)
            {
                if (hasHomed.Value.ToString() == "1")
                {
                    continueShowMoves = true;
                    stopAll = false;
                    /////////show internal//////
                    if (internalShowMoves.Checked)
                    {
                        // The button stays disabled until the worker re-enables it at the end of
                        // DoWork. This keeps a second internal start from running the worker while
                        // it is busy.
                        button4.Enabled = false;
                        backgroundWorker1.RunWorkerAsync();
                    }
                    else if(useJogMoves.Checked)
                    {
                        // Locking the combos keeps the directions shown on screen matching what
                        // the worker uses. stopButton_Click unlocks them.
                        jogAzDir1.Enabled = false;
                        jogAzDir2.Enabled = false;
                        jogAzDir3.Enabled = false;


                        jogElDir1.Enabled = false;
                        jogElDir2.Enabled = false;
                        jogElDir3.Enabled = false;

                        jogPolDir1.Enabled = false;
                        jogPolDir2.Enabled = false;
                        jogPolDir3.Enabled = false;

                        // The text is copied here on the UI thread, and the worker reads only
                        // these strings.
                        jogaz1 = jogAzDir1.Text;
                        jogaz2 = jogAzDir2.Text;
                        jogaz3 = jogAzDir3.Text;

                        jogel1 = jogElDir1.Text;
                        jogel2 = jogElDir2.Text;
                        jogel3 = jogElDir3.Text;

                        
                        jogpol1 = jogPolDir1.Text;
                        jogpol2 = jogPolDir2.Text;
                        jogpol3 = jogPolDir3.Text;
                        
                        // A run stopped while its worker still sleeps in a step goes on with
                        // these directions, since stopAll is false again.
                        if (!backgroundWorker2.IsBusy)
                            backgroundWorker2.RunWorkerAsync();
                    }
                    else
                    {
                        // Goto path: the same stop, config, send and status order as the
                        // single-axis buttons, with all three axes taking typed targets.
                        stopButton.PerformClick();
                        updateControllerConfigs();
                        Console.WriteLine("All ShowMoves");

                        azMove1.BackColor = System.Drawing.Color.White;
                        elMove1.BackColor = System.Drawing.Color.White;
                        polMove1.BackColor = System.Drawing.Color.White;
                        azMove2.BackColor = System.Drawing.Color.White;
                        elMove2.BackColor = System.Drawing.Color.White;
                        polMove2.BackColor = System.Drawing.Color.White;

                        if (useMove3.Checked)
                        {
                            azMove3.BackColor = System.Drawing.Color.White;
                            elMove3.BackColor = System.Drawing.Color.White;
                            polMove3.BackColor = System.Drawing.Color.White;
                        }
                        runMotors(azMove1.Text, elMove1.Text, polMove1.Text);
                        currentStatus = 1;
                        currentAction = "All";
                        cycles = 0;
                        cyclesCompleteTextBox.Text = "0";
                    }
                   
                }
                else
                {
                    MessageBox.Show(this, "The unit has not been Homed yet.  Please Home the unit prior to attempting Show Moves");
                }
            }
        }

        /// <summary>
        /// This will run told to the specifies values for 
        /// az el and pol
        /// </summary>
        /// <param name="goToAzPos"></param>
        /// <param name="goToEllPos"></param>
        /// <param name="goToPolPos"></param>
        private void runMotors(string goToAzPos,string goToEllPos,string goToPolPos)
        {
            // Start positions are read as the goto is sent, so each log row's start is where the
            // axes were when its move was commanded.
            startAz = azPos.Value.ToString();
            startEl = elPos.Value.ToString();
            startPol = polPos.Value.ToString();

            Console.WriteLine("ShowMoves az:"+azPos+" el:"+elPos+" pol:"+polPos);

            // The three targets are set as goto parameters first, and the goto request is sent
            // only after them.
            moveSeen = false;
            ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("goto", "az", goToAzPos);
            ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("goto", "el", goToEllPos);
            ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("goto", "pol", goToPolPos);
            ((DRALEDORRemProtConnection2)remoteConnection).SendCmdReq("goto", null);
        }

        /// <summary>
        /// Stops all movment
        /// resets the back groups for the led panels
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stopButton_Click(object sender, EventArgs e)
		{
            // The jog loop sees stopAll at its next check, the goto sequence stops advancing once
            // currentStatus is 0, and the controller is sent stop last. continueShowMoves is left
            // set.
            stopAll = true;

            jogAzDir1.Enabled = true;
            jogAzDir2.Enabled = true;
            jogAzDir3.Enabled = true;


            jogElDir1.Enabled = true;
            jogElDir2.Enabled = true;
            jogElDir3.Enabled = true;

            jogPolDir1.Enabled = true;
            jogPolDir2.Enabled = true;
            jogPolDir3.Enabled = true;

            // CancelAsync only raises the cancel request, and the jog loop ends through stopAll. A
            // worker sleeping in a step therefore finishes that step's waits first.
            backgroundWorker2.CancelAsync();
            backgroundWorker2.Dispose();

			// Clearing status and action makes later stop reports leave the run alone and makes
			// the motor LED handlers show all black.
			currentStatus=0;
			currentAction="";
			move1LED.Image=Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_black;
			move2LED.Image=Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_black;
			move3LED.Image=Selriren.DRALEDOR.VisualControls.Properties.Resources.circle_led_black;
			
			az1LED.Image=Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
			az2LED.Image=Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
			az3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;

			el1LED.Image=Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
			el2LED.Image=Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
			el3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;

			pol1LED.Image=Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
			pol2LED.Image=Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
			pol3LED.Image=Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;

			((DRALEDORRemProtConnection2)remoteConnection).SendCmdReq("stop", null);
           }

		/// <summary>
		/// Puts "cont." in the desired count, which no completed count can equal, so makeDec never
		/// stops a run on its own.
		/// </summary>
		private void contCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			cyclesTextBox.Text = "cont.";
		}

		/// <summary>
		/// The Static and Diff. boxes for one axis exclude each other: checking one clears the
		/// other. Clearing raises the other box's handler, which returns at once because its box is
		/// now unchecked, so there is no loop.
		/// </summary>
		private void distMethStaticAz_CheckedChanged(object sender, EventArgs e)
		{
			if(distMethStaticAz.Checked)
			{
				if(distMethDiffAz.Checked)
				{
					distMethDiffAz.Checked=false;
				}
			}
		}

		private void distMethStaticEl_CheckedChanged(object sender, EventArgs e)
		{
			if(distMethStaticEl.Checked)
			{
				if(distMethDiffEl.Checked)
				{
					distMethDiffEl.Checked=false;
				}
			}
		}

		private void distMethStaticPol_CheckedChanged(object sender, EventArgs e)
		{
			if(distMethStaticPol.Checked)
			{
				if(distMethDiffPol.Checked)
				{
					distMethDiffPol.Checked=false;
				}
			}
		}

		/// <summary>
		/// Same pairing, enforced from the Diff. side.
		/// </summary>
		private void distMethDiffAz_CheckedChanged(object sender, EventArgs e)
		{
			if(distMethDiffAz.Checked)
			{
				if(distMethStaticAz.Checked)
				{
					distMethStaticAz.Checked=false;
				}
			}
		}

		private void distMethDiffEl_CheckedChanged(object sender, EventArgs e)
		{
			if(distMethDiffEl.Checked)
			{
				if(distMethStaticEl.Checked)
				{
					distMethStaticEl.Checked=false;
				}
			}
		}

		private void distMethDiffPol_CheckedChanged(object sender, EventArgs e)
		{
			if(distMethDiffPol.Checked)
			{
				if(distMethStaticPol.Checked)
				{
					distMethStaticPol.Checked=false;
				}
			}
		}

		/// <summary>
		/// Formula boxes and Use boxes are gated on the controller config count: below 125, the
		/// input is refused with a message. Clearing the text raises this handler again with empty
		/// text, which passes the check, so the message shows only once.
		/// </summary>
		private void azSpeedChangeFormula_TextChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&azSpeedChangeFormula.Text!="")
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				azSpeedChangeFormula.Text="";
			}
		}

		private void elSpeedChangeFormula_TextChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&elSpeedChangeFormula.Text!="")
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				elSpeedChangeFormula.Text="";
			}
		}

		private void polSpeedChangeFormula_TextChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&polSpeedChangeFormula.Text!="")
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				polSpeedChangeFormula.Text="";
			}
		}

		/// <summary>
		/// Same gate for the check boxes. Unchecking raises the handler again with Checked false,
		/// which passes.
		/// </summary>
		private void speedAz_CheckedChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&speedAz.Checked)
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				speedAz.Checked=false;
			}
		}

		private void speedEl_CheckedChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&speedEl.Checked)
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				speedEl.Checked=false;
			}
		}

		private void speedPol_CheckedChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&speedPol.Checked)
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				speedPol.Checked=false;
			}
		}

		/// <summary>
		/// The distance formula boxes use the same gate.
		/// </summary>
		private void azDistanceChangeFormula_TextChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&azDistanceChangeFormula.Text!="")
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				azDistanceChangeFormula.Text="";
			}
		}

		private void elDistanceChangeFormula_TextChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&elDistanceChangeFormula.Text!="")
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				elDistanceChangeFormula.Text="";
			}
		}

		private void polDistanceChangeFormula_TextChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&polDistanceChangeFormula.Text!="")
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				polDistanceChangeFormula.Text="";
			}
		}

		/// <summary>
		/// The distance Use boxes use the same gate.
		/// </summary>
		private void distAz_CheckedChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&distAz.Checked)
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				distAz.Checked=false;
			}
		}

		private void distEl_CheckedChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&distEl.Checked)
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				distEl.Checked=false;
			}
		}

		private void distPol_CheckedChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&distPol.Checked)
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				distPol.Checked=false;
			}
		}

		/// <summary>
		/// The acceleration formula boxes use the same gate.
		/// </summary>
		private void azAccFormula_TextChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&azAccFormula.Text!="")
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				azAccFormula.Text="";
			}
		}

		private void elAccFormula_TextChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&elAccFormula.Text!="")
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				elAccFormula.Text="";
			}
		}

		private void polAccFormula_TextChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&polAccFormula.Text!="")
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				polAccFormula.Text="";
			}
		}

		/// <summary>
		/// The deceleration formula boxes use the same gate.
		/// </summary>
		private void azDecFormula_TextChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&azDecFormula.Text!="")
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				azDecFormula.Text="";
			}
		}

		private void elDecFormula_TextChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&elDecFormula.Text!="")
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				elDecFormula.Text="";
			}
		}

		private void polDecFormula_TextChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&polDecFormula.Text!="")
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				polDecFormula.Text="";
			}
		}

		/// <summary>
		/// The acceleration and deceleration Use boxes use the same gate.
		/// </summary>
		private void azAcc_CheckedChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&azAcc.Checked)
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				azAcc.Checked=false;
			}
		}

		private void elAcc_CheckedChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&elAcc.Checked)
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				elAcc.Checked=false;
			}
		}

		private void polAcc_CheckedChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&polAcc.Checked)
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				polAcc.Checked=false;
			}
		}

		private void azDec_CheckedChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&azDec.Checked)
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				azDec.Checked=false;
			}
		}

		private void elDec_CheckedChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&elDec.Checked)
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				elDec.Checked=false;
			}
		}

		private void polDec_CheckedChanged(object sender, EventArgs e)
		{
			if(((CollectionBase)(remoteConnection.ControllerConfig)).Count<125&&polDec.Checked)
			{
				MessageBox.Show(this,"This action only available for high level users.\nLogin to access this feature");
				polDec.Checked=false;
			}
		}

		/// <summary>
		/// Clears the log. The row counter resets with it, so writeShowMovesData writes from row 0
		/// again.
		/// </summary>
		private void button7_Click(object sender, EventArgs e)
		{
			dataDataRowCount=0;
			dataGridView.Rows.Clear();
		}

		/// <summary>
		/// Saves the log as tab-separated text: a title line with local time, a header line, then
		/// one line per row with a tab after each cell.
		/// </summary>
		private void pictureBox1_Click(object sender, EventArgs e)
		{
			// The folder comes from the romPath setting. RestoreDirectory puts the process's
			// current folder back after the dialog closes.
			saveFileDialog.InitialDirectory = (string)Selriren.DRALEDOR.VisualControls.Properties.Settings.Default.romPath;
			saveFileDialog.RestoreDirectory = true;
			// The default name is built from local time with fields not zero-padded, so a time of
			// 9:05:02 ends the name with _9-5-2.
			string DataDefaultFileName="showMoves-"+DateTime.Now.Month+"-"+DateTime.Now.Day+"-"+DateTime.Now.Year+"_"+DateTime.Now.Hour+"-"+DateTime.Now.Minute+"-"+DateTime.Now.Second+".txt";
			saveFileDialog.FileName = DataDefaultFileName;
			if(saveFileDialog.ShowDialog()==DialogResult.OK)
			{
				string fileName= saveFileDialog.FileName;
				// The using block closes the file even if building the text throws.
				using(StreamWriter sw = new StreamWriter(fileName))
				{
					int colCnt =dataGridView.Columns.Count;
					int rowCnt = dataGridView.Rows.Count;
					string outString="";

				outString+="#DRALEDOR Show Moves \t "+System.DateTime.Now.ToString("MM-dd-yyyy(HH:mm:ss)")+"\n";
                outString+="Time\tCycles\tStart Position\tEnd Positon\tFull Speed Req.\tAcceleration\tDeceleration";
					outString+="\n";
					// rowCnt - 1 leaves out the grid's trailing new-row line, whose cells are
					// empty.
					for(int r=0;r<rowCnt-1;r++)
					{
						for (int c = 0; c < colCnt; c++)
						{
							// The whole file is built in one string and written at once. Each line
							// ends with a tab before its line break.
							outString = outString + dataGridView[c, r].Value.ToString() + "\t";
						}
						outString += "\n";
					}
					sw.Write(outString);
				}
				
			}
		}

        /// <summary>
        /// Internal mode swaps the start buttons and cycle panel for the progress panel, which sits
        /// in the same place on the form.
        /// </summary>
        private void internalShowMoves_CheckedChanged(object sender, EventArgs e)
        {
            if (internalShowMoves.Checked == true)
            {
                buttonPanel.Visible = false;
                contPanel.Visible = false;
                internalPanel.Visible = true;
            }
            else
            {
                buttonPanel.Visible = true;
                contPanel.Visible = true;
                internalPanel.Visible = false;
            }

        }

        /// <summary>
        /// keeps only the characters of a number so a position can be passed to the shell
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string ShellSafeNumber(string value)
        {
            // Drops every character other than digits, dot, plus and minus. For example, "12.5
            // deg" gives "12.5", "-3;x" gives "-3", and null or empty text gives an empty
            // argument.
            return Regex.Replace(value ?? "", "[^0-9.+\\-]", "");
        }

        /// <summary>
        /// Runs off the UI thread. It starts a file-transfer process through the helper, feeds it a
        /// batch of commands that rebuild and run a script on the controller, and closes its input.
        /// It then reads the process output for progress and errors until the process ends.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("beginning doWork");
            string linestr;
            Process proc = new Process();
            // The helper must start proc with redirected standard input and output, since both are
            // used below.
            WinSCP.startWinSCP(proc);
            //use winSCP to cd remote path 
            proc.StandardInput.WriteLine("cd /root");

            // The percent values passed here are only tags; the progress handler ignores them and
            // shows the text.
            backgroundWorker1.ReportProgress(2, "Starting Internal Show Movements");
            //create a script to call
            string command = "/home/root/user/ShowMovement.exe " + ShellSafeNumber(azMove1.Text) + " " + ShellSafeNumber(elMove1.Text) + " " + ShellSafeNumber(polMove1.Text) + " ";
            // Each argument passes through ShellSafeNumber. Move 3 arguments are added only when
            // useMove3 is checked, so the program gets six or nine numbers, for example
            // "ShowMovement.exe 10 20 0 -10 5 0 ".
            command += ShellSafeNumber(azMove2.Text) + " " + ShellSafeNumber(elMove2.Text) + " " + ShellSafeNumber(polMove2.Text) + " ";
            if (useMove3.Checked)
            {
                command += ShellSafeNumber(azMove3.Text) + " " + ShellSafeNumber(elMove3.Text) + " " + ShellSafeNumber(polMove3.Text);
            }
            // The old script is deleted first because the next lines append with >>. Without the
            // delete, each start would add lines to the previous script.
            proc.StandardInput.WriteLine("call rm runShowMoves");
            proc.StandardInput.WriteLine("call echo $'#/bin/bash' >> runShowMoves");
            // nohup with & lets the program keep running on the controller after the session ends,
            // with all of its output in log.txt.
            proc.StandardInput.WriteLine("call echo $'nohup " + command + " > log.txt 2>&1 &' >> runShowMoves");
            proc.StandardInput.WriteLine("call chmod 777 runShowMoves");
            proc.StandardInput.WriteLine("call sh runShowMoves");
            proc.StandardInput.WriteLine("call sync");


            // Closing input tells the process there are no more commands, so its output reaches an
            // end.
            proc.StandardInput.Close();

            linestr = "";
            bool setErrString = false;

            // The loop stops at end of stream, where ReadLine returns null, or at a line equal to
            // the prompt text.
            while ((linestr != null) && !linestr.Equals("winscp>"))
            {
                linestr = proc.StandardOutput.ReadLine();

                // After an error line, the next line is appended to errorFTP as its detail.
                if(setErrString)
                {
                    errorFTP = errorFTP + ":\n"+linestr;
                    setErrString=false;
                }

                if ((linestr != "") && (linestr != null))
                {
                    // Any line with "scp" beyond index 3 is shown as a fixed login message instead
                    // of its own text.
                    int startIndex = linestr.LastIndexOf("scp");
                    if (startIndex > 3)
                    {
                        linestr = "loging in through scp";
                    }
                }

                if ((linestr != "") && (linestr != null))
                {
                    // An error or failure line clears goodFTP; only error lines overwrite
                    // errorFTP.
                    if ((linestr.Contains("error") || (linestr.Contains("Error"))))
                    {
                        goodFTP = false;
                        setErrString=true;
                        errorFTP = linestr;
                    }
                    if (linestr.Contains("failure"))
                    {
                        goodFTP = false;
                        setErrString=true;
                    }
                }
                if (goodFTP)
                    backgroundWorker1.ReportProgress(1, linestr);
            }

            backgroundWorker1.ReportProgress(1, "Show Movement start completed");

            // Waits for the process to exit. The button is then re-enabled through Invoke, since
            // controls belong to the UI thread.
            proc.WaitForExit();
            this.Invoke(new MethodInvoker(delegate()
            {
                button4.Enabled = true;
            }));
        }

        /// <summary>
        /// Runs on the UI thread when DoWork returns. An exception thrown in DoWork is shown in a
        /// message box, and cancellation closes the form.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                this.Close();
            }
            else
            {
            }
            // The bar returns from marquee to blocks in every case.
            progressBar1.Style = ProgressBarStyle.Blocks;
        }

        /// <summary>
        /// Shows the message text; the percent value is not used.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressLabel.Text = e.UserState as string;
            progressBar1.Style = ProgressBarStyle.Marquee;
            // Update repaints the form at once, before the UI thread handles further messages.
            this.Update();
        }

        /// <summary>
        /// Jog mode swaps the goto tabs and buttons for the jog tab. Leaving jog mode restores
        /// them, and shows the internal-mode box again only for levels 7 and up.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (useJogMoves.Checked)
            {
                tabControl1.Visible = false;
                tabControl2.Visible = true;
                button1.Visible = false;
                button2.Visible = false;
                button3.Visible = false;
                contCheckBox.Visible = false;
                cyclesTextBox.Visible = false;
                internalShowMoves.Visible = false;
                label4.Visible = false;

            }
            else
            {
                tabControl1.Visible = true;
                tabControl2.Visible = false;
                button1.Visible = true;
                button2.Visible = true;
                button3.Visible = true;
                contCheckBox.Visible = true;
                cyclesTextBox.Visible = true;
                label4.Visible = true;
                if (loginLevel < 7) 
                {
                    internalShowMoves.Visible = false;
                }
                else
                {
                    internalShowMoves.Visible = true;
                }
                
            }

        }

        /// <summary>
        /// Jog loop, run off the UI thread. Each pass runs step 1, step 2 and, if jogUse3 is
        /// checked, step 3. A step starts a motor for each axis whose direction is not NONE, sleeps
        /// the Run D. time in milliseconds, sends stop, then sleeps the Time D. time. With Run D.
        /// 1500 and Time D. 500, the axes turn about 1.5 s and rest 0.5 s per step.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            //jog
            int cyclesCompleted = 0;
            // The count box is written through Invoke because controls belong to the UI thread.
            this.Invoke(new MethodInvoker(delegate()
            {
                cyclesCompleteTextBox.Text = cyclesCompleted.ToString();
            }
            ));
            // stopAll is checked here, before step 2 and before step 3, so a stop takes effect
            // only after the current step's two sleeps.
            while (stopAll == false)
            {
                if (jogaz1 == "CW")
                    ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("mc", "motor", "az-cw");
                else if (jogaz1 == "CCW")
                    ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("mc", "motor", "az-ccw");

                if(jogel1 =="UP")
                    ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("mc", "motor", "el-up");
                else if(jogel1 =="DOWN")
                    ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("mc", "motor", "el-down");

                if (jogpol1 == "CW")
                    ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("mc", "motor", "pr-cw");
                else if (jogpol1 == "CCW")
                    ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("mc", "motor", "pr-ccw");

                int wait;
                int wait2;
                // Text that is empty or not a whole number parses to 0, so that sleep is skipped.
                Int32.TryParse(jogTimeDelay1.Text, out wait);
                System.Threading.Thread.Sleep(wait);
                ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("mc", "stop", "");
                Int32.TryParse(jogTimeD1.Text, out wait2);
                System.Threading.Thread.Sleep(wait2);

                if (stopAll == true)
                {
                    return;
                }
                
                /////2/////
                if (jogaz2 == "CW")
                    ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("mc", "motor", "az-cw");
                else if (jogaz2 == "CCW")
                    ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("mc", "motor", "az-ccw");

                if (jogel2 == "UP")
                    ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("mc", "motor", "el-up");
                else if (jogel2 == "DOWN")
                    ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("mc", "motor", "el-down");

                if (jogpol2 == "CW")
                    ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("mc", "motor", "pr-cw");
                else if (jogpol2 == "CCW")
                    ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("mc", "motor", "pr-ccw");

                int wait3;
                int wait4;
                Int32.TryParse(jogTimeDelay2.Text, out wait3);
                System.Threading.Thread.Sleep(wait3);
                ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("mc", "stop", "");
                Int32.TryParse(jogTimeD2.Text, out wait4);
                System.Threading.Thread.Sleep(wait4);

                /////3///// only if using step 3
                if (jogUse3.Checked)
                {
                    if (stopAll == true)
                    {
                        return;
                    }
                    if (jogaz3 == "CW")
                        ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("mc", "motor", "az-cw");
                    else if (jogaz3 == "CCW")
                        ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("mc", "motor", "az-ccw");

                    if (jogel3 == "UP")
                        ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("mc", "motor", "el-up");
                    else if (jogel3 == "DOWN")
                        ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("mc", "motor", "el-down");

                    if (jogpol3 == "CW")
                        ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("mc", "motor", "pr-cw");
                    else if (jogpol3 == "CCW")
                        ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("mc", "motor", "pr-ccw");

                    int wait5;
                    int wait6;
                    Int32.TryParse(jogTimeDelay3.Text, out wait5);
                    System.Threading.Thread.Sleep(wait5);
                    ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("mc", "stop", "");
                    Int32.TryParse(jogTimeD3.Text, out wait6);
                    System.Threading.Thread.Sleep(wait6);

                }

                // A pass that reaches this point counts one cycle, including a pass during which a
                // stop was requested after its last check.
                cyclesCompleted += 1;

                this.Invoke(new MethodInvoker(delegate()
                {
                    cyclesCompleteTextBox.Text = cyclesCompleted.ToString();
                }));
            }

        }

        /// <summary>
        /// Applies the user level once, at first load. Below 7 it hides the extra buttons, the save
        /// icon and the internal-mode box, and removes every tab except Positions. Later changes to
        /// CurrentUserLevel do not bring them back here.
        /// </summary>
        private void ShowMovesForm_Load(object sender, EventArgs e)
        {
            if (loginLevel < 7)
            {
                this.button5.Visible = false;
                this.button6.Visible = false;
                this.button7.Visible = false;
                this.pictureBox1.Visible = false;
                this.internalShowMoves.Visible = false;
                // The pages are copied into an ArrayList first, since removing pages from the
                // collection being enumerated would break the loop.
                foreach (TabPage page in new ArrayList(this.tabControl1.TabPages))
                {
                    if (page.Text != "Positions")
                    {
                        page.Hide();
                        tabControl1.TabPages.Remove(page);
                    }
                }
            }
        }

    }
}
