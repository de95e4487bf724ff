/*
 * Tracks one lander in a game played against an HTTP server. StartAsync requests /start and
 * UpdateAsync requests /stav with the ID and any changed engine flags, and both pass the response
 * body to ReadDataFromReader, which fills ID, position, velocity, fuel and the landing zone, or
 * marks the game landed or crashed. The derived properties turn those fields into distances and
 * times, and UpdateByAutopilot picks engine flags from them and sends them through UpdateAsync.
 * StartAsync has to run first, because ID stays 0 until a response has been parsed.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;
using System.IO;
using System.Globalization;

namespace PristaniNaMesici
{
    public class Game
    {
        public enum CurrentStateEnum { InAir, Crashed, Landed }

        /// <summary>
        /// Sent as the id parameter of every /stav request.
        /// </summary>
        public uint ID { get; private set; } = 0;
        public string Address { get; }
        public CurrentStateEnum CurrentState { get; private set; } = CurrentStateEnum.InAir;

        /// <summary>
        /// 0 means no horizontal limit; the constructor turns any negative value into 0, so -3
        /// becomes 0.
        /// </summary>
        public int MaxSpeed { get; }

        public float X { get; private set; }
        public float Y { get; private set; }

        public float Dx { get; private set; }
        public float Dy { get; private set; }

        public float LandingLeft { get; private set; }
        public float LandingRight { get; private set; }

        public float Fuel { get; private set; } = 0;
        /// <summary>
        /// Only ever raised, so it holds the highest Fuel reported so far.
        /// </summary>
        public float MaxFuel { get; private set; }

        /// <summary>
        /// TimeBeforeLanding uses the literal 7, the size of this value, and
        /// TimeBeforeLandingWithEngineOn uses 5, which is EngineUpPower plus GravityY.
        /// </summary>
        public const float GravityY = -7;
        public const float EngineUpPower = 12;
        public const float EngineUpFuel = 1;

        public const float EngineSidePower = 6;
        public const float EngineSideFuel = 0.5f;

        /// <summary>
        /// These persist between calls, and UpdateByAutopilot relies on that for the upper engine's
        /// hysteresis.
        /// </summary>
        public bool EngineUp { get; private set; } = false;
        public bool EngineLeft { get; private set; } = false;
        public bool EngineRight { get; private set; } = false;

        // The engines as the server was last told; UpdateByAutopilot sets the properties above
        // before it calls UpdateAsync, so the changed flags are found against these.
        private bool sentUp, sentLeft, sentRight;


        /// <summary>
        /// Half the lander's width and height, used to shift the zone edges and the ground inward.
        /// </summary>
        public const float SizeFromCenterX = 10;
        public const float SizeFromCenterY = 10;

        public const float SizeTotalX = 20;
        public const float SizeTotalY = 20;

        /// <summary>
        /// Set only after StartAsync has parsed its response.
        /// </summary>
        public bool Started { get; private set; } = false;
        public bool AutopilotActive { get; set; } = false;

        /// <summary>
        /// One client is reused for both the start request and the state requests.
        /// </summary>
        public HttpClient Http;


        public Game(string address, int maxSpeed = 0)
        {
            Address = address;
            MaxSpeed = maxSpeed <= 0 ? 0 : maxSpeed;

            Http = new HttpClient();
        }

        public async Task<bool> UpdateAsync(bool up, bool right, bool left)
        {

            StringBuilder url_b = new StringBuilder();

            url_b.Append("http://");
            url_b.Append(Address);
            url_b.Append("/");
            url_b.Append("stav");
            url_b.Append("?");
            url_b.Append("id=");
            url_b.Append(ID);
            

            if (up != sentUp)
            {
                url_b.Append("&");
                url_b.Append("nahoru=");
                url_b.Append(up ? 1 : 0);
            }
            if (left != sentLeft)
            {
                url_b.Append("&");
                url_b.Append("doleva=");
                url_b.Append(left ? 1 : 0);
            }
            if (right != sentRight)
            {
                url_b.Append("&");
                url_b.Append("doprava=");
                url_b.Append(right ? 1 : 0);
            }

            string url = url_b.ToString();


            // The engine properties are updated together with the sent state, so a caller that
            // passes flags directly still sees them reflected, and they are recorded before the
            // request is made.
            EngineUp = sentUp = up;
            EngineRight = sentRight = right;
            EngineLeft = sentLeft = left;



            using (HttpResponseMessage response = await Http.GetAsync(url))
            {
                Stream response_stream = await response.Content.ReadAsStreamAsync();
                StreamReader reader = new StreamReader(response_stream);
                ReadDataFromReader(reader);
            }

            // Always true when it returns; errors surface as exceptions.
            return true;
        }

        /// <summary>
        /// Requests /start and parses the reply, which supplies the ID used by later UpdateAsync
        /// calls.
        /// </summary>
        public async Task<bool> StartAsync()
        {
            StringBuilder url_b = new StringBuilder();

            url_b.Append("http://");
            url_b.Append(Address);
            url_b.Append("/");
            url_b.Append("start");

            string url = url_b.ToString();


            using (HttpResponseMessage response = await Http.GetAsync(url))
            {
                Stream response_stream = await response.Content.ReadAsStreamAsync();
                StreamReader reader = new StreamReader(response_stream);
                ReadDataFromReader(reader);
            }

            Started = true;

            return true;
        }

        /// <summary>
        /// The first line is "Zdar!" (landed), "Krach!" (crashed) or the ID, followed by "X Y", "Dx
        /// Dy", fuel and the zone's "left right". On a terminal line the other fields keep their
        /// last values. The numbers are read with the invariant culture, as the server writes them.
        /// </summary>
        public void ReadDataFromReader(StreamReader reader)
        {
            string line = reader.ReadLine();

            if (line == "Zdar!")
                CurrentState = CurrentStateEnum.Landed;
            else if (line == "Krach!")
            {
                CurrentState = CurrentStateEnum.Crashed;
            }
            else
            {
                // Anything other than the two terminal words must be a number, otherwise
                // uint.Parse throws.
                ID = uint.Parse(line);

                line = reader.ReadLine();
                // Split on single spaces, so a double space yields three parts and the count check
                // throws.
                string[] coords = line.Split(' ');

                if (coords.Length != 2)
                    throw new IndexOutOfRangeException("spatny pocet souradnic");

                X = float.Parse(coords[0], CultureInfo.InvariantCulture);
                Y = float.Parse(coords[1], CultureInfo.InvariantCulture);

                line = reader.ReadLine();
                string[] speed = line.Split(' ');

                if (speed.Length != 2)
                    throw new IndexOutOfRangeException("spatny pocet souradnic");


                Dx = float.Parse(speed[0], CultureInfo.InvariantCulture);
                Dy = float.Parse(speed[1], CultureInfo.InvariantCulture);

                line = reader.ReadLine();
                Fuel = float.Parse(line, CultureInfo.InvariantCulture);

                // Keeps MaxFuel as the peak, since fuel only falls during play.
                if (Fuel > MaxFuel)
                    MaxFuel = Fuel;


                line = reader.ReadLine();
                string[] landing = line.Split(' ');

                if (landing.Length != 2)
                    throw new IndexOutOfRangeException("spatny pocet souradnic pristavaciho bodu");


                LandingLeft = float.Parse(landing[0], CultureInfo.InvariantCulture);
                LandingRight = float.Parse(landing[1], CultureInfo.InvariantCulture);
            }


        }


        /// <summary>
        /// With LandingLeft 100 and LandingRight 160, the size is 60, the centre 130, the zone is
        /// valid because 60 is at least 20, and the centre range runs from 110 to 150.
        /// </summary>
        public float LandingSize => LandingRight - LandingLeft;
        public float LandingCenter => LandingLeft + LandingSize / 2;
        public bool LandingValid => LandingSize >= SizeTotalX;

        public float LandingLeftCenter => LandingLeft + SizeFromCenterX;
        public float LandingRightCenter => LandingRight - SizeFromCenterX;

        /// <summary>
        /// Height of the lander's bottom edge, clamped at 0; Y 25 gives 15 and Y 5 gives 0.
        /// </summary>
        public float DistanceToGroundYBottom
        {
            get
            {
                float res = Y - SizeFromCenterY;
                return res <= 0 ? 0 : res;
            }
        }
        public float DistanceToGroundYCenter => Y <= 0 ? 0 : Y;
        public float DistanceToLandingCenterX => LandingCenter - X;

        /// <summary>
        /// Positive when left of the centre range, negative when right of it, and 0 inside; with
        /// the range 110 to 150, X 90 gives 20 and X 170 gives -20.
        /// </summary>
        public float MinimumDistanceToValidLandingX
        {
            get
            {
                if (X < LandingLeftCenter) // vlevo
                    return LandingLeftCenter - X;
                else if (X > LandingRightCenter) // vpravo
                    return LandingRightCenter - X;
                else
                    return 0;
            }
        }

        /// <summary>
        /// The edges check allows the lander to overhang the zone, while the centre check requires
        /// its whole width to fit inside.
        /// </summary>
        public bool IsAboveLandingEdges => X >= LandingLeft && X <= LandingRight;
        public bool IsAboveLandingCenter => X >= LandingLeftCenter && X <= LandingRightCenter;


        /// <summary>
        /// Uses only the height, not Dy; a distance of 56 gives sqrt(1 + 16) - 1, about 3.12.
        /// </summary>
        public float TimeBeforeLanding
        {
            get
            {
                float distance = DistanceToGroundYBottom;
                return (float) Math.Sqrt(1 + 2 * distance / 7) - 1;
            }
        }

        /// <summary>
        /// Same form with 5 in place of 7; a distance of 60 gives sqrt(25) - 1 = 4.
        /// </summary>
        public float TimeBeforeLandingWithEngineOn
        {
            get
            {
                float distance = DistanceToGroundYBottom;
                return (float) Math.Sqrt(2 * distance / 5 + 1) - 1;
            }
        }

        /// <summary>
        /// The time value is used directly as the fuel amount.
        /// </summary>
        public float SlowdownFuelRequired => TimeBeforeLandingWithEngineOn; // zjednoduseni
        public bool EnoughFuelForSlowdown => Fuel >= SlowdownFuelRequired;


        /// <summary>
        /// Sets the three engine flags from the current state and sends them. Each later block
        /// overwrites flags set earlier, so the MaxSpeed limit has the final say on the side
        /// engines.
        /// </summary>
        public async Task<bool> UpdateByAutopilot()
        {

            // Dy is negative while falling: falling faster than 5 turns the upper engine on and
            // slower than 4 off. Between them it keeps its previous state, so it does not toggle
            // on every tick near one threshold.
            if (Dy < -5)
                EngineUp = true;

            if (Dy > -4)
                EngineUp = false;

            // Inside the centre range, a Dx beyond 0.5 in either direction picks the side engine,
            // with Dx 2 setting EngineLeft and Dx -2 setting EngineRight, while a Dx within 0.5
            // turns both off.
            if (IsAboveLandingCenter)
            {
                if (Math.Abs(Dx) > 0.5f)
                {
                    if (Dx > 0)
                    {
                        EngineLeft = true;
                        EngineRight = false;
                    }


                    if (Dx < 0)
                    {
                        EngineLeft = false;
                        EngineRight = true;
                    }
                }
                else
                {
                    EngineLeft = false;
                    EngineRight = false;
                }
            }
            else
            {
                // Outside the range, the sign of the distance picks the side engine: positive sets
                // EngineLeft and negative sets EngineRight.
                float min_dist = MinimumDistanceToValidLandingX;

                if (min_dist > 0) // jsme vlevo
                {
                    EngineLeft = true;
                    EngineRight = false;
                }

                if (min_dist < 0) // jsme vpravo
                {
                    EngineLeft = false;
                    EngineRight = true;
                }


                // Overall speed, compared below with the unsigned distance to the centre range.
                double curr_speed = Math.Sqrt(Dx*Dx + Dy * Dy);

                // When the speed exceeds twice the distance, the choice is flipped: left of the
                // zone with a distance of 10 and a speed of 25, EngineLeft goes from true to
                // false, and EngineRight is read from the new EngineLeft, so it becomes true.
                if (curr_speed > Math.Abs(min_dist) * 2)
                {
                    // tohle pomuze se dostat s vetsi rychlosti tam kam chceme

                    EngineLeft = !EngineLeft;
                    EngineRight = !EngineLeft;
                }

                // A speed no greater than the distance (say 8 against 10) switches both side
                // engines off, so only speeds between the distance and twice the distance keep the
                // sign-based choice.
                if (curr_speed <= Math.Abs(min_dist)) // fixne areu
                {
                    EngineLeft = false;
                    EngineRight = false;
                }
            }

            // With MaxSpeed 3 and Dx -4, this sets EngineRight whatever was chosen above.
            if(MaxSpeed != 0)
            {
                if(Math.Abs(Dx) > MaxSpeed)
                {
                    if (Dx > 0)
                    {
                        EngineLeft = true;
                        EngineRight = false;
                    }


                    if (Dx < 0)
                    {
                        EngineLeft = false;
                        EngineRight = true;
                    }
                }
            }

            // Passes right before left to match the parameter order of UpdateAsync.
            return await UpdateAsync(EngineUp, EngineRight, EngineLeft);
        }

    }
}
